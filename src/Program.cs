/*
 * Starts the Windows Forms message loop on a single MainForm and keeps that instance in a static
 * field so other code can fetch it later, for example as a message box owner.
 */
using System;
using System.Windows.Forms;

namespace LorlaNor
{
    static class Program
    {
        /// <summary>
        /// Stays null until Main creates the form, so getMainForm returns null if it is called
        /// before then.
        /// </summary>
        private static MainForm mainForm = null;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, which is why it comes before the MainForm
            // constructor.
            Application.SetCompatibleTextRenderingDefault(false);
            mainForm = new MainForm();
            Application.Run(mainForm);
        }

        /// <summary>
        /// 取主窗体（作为消息框的所有者）
        /// </summary>
        public static MainForm getMainForm()
        {
            return mainForm;
        }
    }
}
