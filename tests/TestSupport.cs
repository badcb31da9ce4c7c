/*
 * Shared test helpers: a module initializer that reads the configuration when the assembly loads,
 * reflection helpers that reach private fields and methods of an object or its base classes, and a
 * timer-driven closer that answers modal dialogs and records their text.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// 界面与 LorlaNorService 单例是共享的：测试不并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Declared here so that the compiler can find the module initializer attribute by its full
    /// name, which makes Init run when the test assembly is loaded.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace LorlaNor.Tests
{
    internal static class TestSetup
    {
        /// <summary>
        /// 测试程序集加载时先读一次配置：在 xunit 里，Mono 首次用到 HttpUtility 后 AppSettings 会变空
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            LorlaNor.utils.LorlaNorUtils.getConfiguration();
        }
    }

    /// <summary>
    /// 测试用反射：取私有字段、调用私有方法（含基类中声明的）
    /// </summary>
    internal static class Reach
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(object o, string name)
        {
            Type t = o.GetType();
            // The search starts at the runtime type and goes up through the base types, so fields
            // declared in a base control are found; the name must exist somewhere in that chain.
            while (t.GetField(name, Private) == null)
            {
                t = t.BaseType;
            }
            return (T)t.GetField(name, Private).GetValue(o);
        }

        public static void Call(object o, string method, params object[] args)
        {
            Type t = o.GetType();
            while (t.GetMethod(method, Private) == null)
            {
                t = t.BaseType;
            }
            t.GetMethod(method, Private).Invoke(o, args);
        }

        /// <summary>
        /// 调用按键的单击处理方法
        /// </summary>
        public static void Click(object o, string handler)
        {
            // Passes a null sender and empty event args, matching the usual two-parameter event
            // handler signature.
            Call(o, handler, null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 自动应答打开着的模态对话框（消息框等，任意线程上的），并记下其文字
    /// </summary>
    public class DialogCloser : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly System.Threading.Timer timer;

        public DialogCloser(DialogResult answer)
        {
            // The callback first fires after 200 ms and then every 200 ms on a thread-pool thread,
            // not on the UI thread.
            timer = new System.Threading.Timer(delegate
            {
                List<Form> forms = new List<Form>();
                // The open forms are copied first, so the loop below does not walk the collection
                // while forms close.
                lock (Texts)
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        forms.Add(f);
                    }
                }
                foreach (Form f in forms)
                {
                    // Skips non-modal forms, forms without a handle, and forms that already have a
                    // result, so a dialog that has been answered is not recorded again.
                    if (!f.Modal || !f.IsHandleCreated || f.DialogResult != DialogResult.None)
                    {
                        continue;
                    }
                    // The message text is read from a private field when the form type has one;
                    // otherwise only the title and the control texts are recorded.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string s = f.Text + ": " + (text != null ? text.GetValue(f) : "");
                    foreach (Control c in f.Controls)
                    {
                        s += " | " + c.Text;
                    }
                    lock (Texts)
                    {
                        Texts.Add(s);
                    }
                    Form form = f;
                    // The result is set through BeginInvoke on the form's own thread, and setting
                    // DialogResult on a modal form closes it.
                    form.BeginInvoke(new MethodInvoker(delegate { form.DialogResult = answer; }));
                }
            }, null, 200, 200);
        }

        public string AllText
        {
            // Takes the same lock as the timer callback, so the join sees a consistent list.
            get { lock (Texts) { return string.Join("\n", Texts); } }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
