// 替身：代替 DevExpress WinForms 的 DevExpress.Utils、DevExpress.LookAndFeel、DevExpress.Data 部分，
// 只含本项目用到的类型和成员，外观类只保存设计器设置的值。
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Center }

    public enum VertAlignment { Top }

    public enum FormatType { Custom }

    public enum ToolTipType { SuperTip }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; }
        public object ImageList { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
    }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    /// <summary>资源中保存的图片集合数据（替身不带图片）</summary>
    public class ImageCollectionStreamer
    {
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Only stored: no images are loaded from it, whereas in DevExpress it fills the
        /// collection's images.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ToolTipController : Component
    {
        public ToolTipController(IContainer container)
        {
            container.Add(this);
            Appearance = new AppearanceObject();
            AppearanceTitle = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceTitle { get; private set; }
        public int ImageIndex { get; set; }
        public ToolTipType ToolTipType { get; set; }

        /// <summary>
        /// Empty body: the super tip is dropped and no tip appears, whereas DevExpress attaches it
        /// to the control.
        /// </summary>
        public void SetSuperTip(System.Windows.Forms.Control control, object superTip)
        {
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { UltraFlat, Office2003 }

    public class UserLookAndFeel
    {
        public UserLookAndFeel()
        {
            UseDefaultLookAndFeel = true;
        }

        public LookAndFeelStyle Style { get; set; }
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { None }
}
