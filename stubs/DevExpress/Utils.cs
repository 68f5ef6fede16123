// Stand-in for DevExpress Utils (appearance, formats, tool tips, shortcuts): written from the callers in src/.
// Appearance members only keep their values; the grid and tree list stand-ins read them where they paint.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }

    /// <summary>How a value is turned into text: FormatType and FormatString (a .NET format string).</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;

        public string Format(object value)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString))
                return value.ToString();
            if (FormatType == FormatType.DateTime && value is string)
            {
                DateTime date;
                if (DateTime.TryParse((string)value, out date))
                    value = date;
            }
            if (FormatString.Contains("{0"))
                return string.Format(CultureInfo.CurrentCulture, FormatString, value);
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(FormatString, CultureInfo.CurrentCulture) : value.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours, font and text options of one painted element; setting a colour or font marks it used.</summary>
    public class AppearanceObject
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Options.UseBackColor = !value.IsEmpty; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Options.UseForeColor = !value.IsEmpty; }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; Options.UseFont = value != null; }
        }

        /// <summary>Second colour of a gradient background; kept only.</summary>
        public Color BackColor2 { get; set; } = Color.Empty;
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    public class SuperToolTip
    {
    }

    /// <summary>What a tool tip shows for one object under the mouse.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; }
        public string Text { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Shows tool tips over Windows Forms controls: a fixed title per control (SetTitle), and for the controls
    /// attached through Attach (the tree list stand-in does so when its ToolTipController is set) the text that
    /// GetActiveObjectInfo hands back for the spot under the mouse.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string shownText;

        public ToolTipController(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public void SetTitle(Control control, string title)
        {
            toolTip.SetToolTip(control, title);
        }

        internal void Attach(Control control)
        {
            control.MouseMove -= Control_MouseMove;
            control.MouseMove += Control_MouseMove;
            control.MouseLeave -= Control_MouseLeave;
            control.MouseLeave += Control_MouseLeave;
        }

        internal void Detach(Control control)
        {
            control.MouseMove -= Control_MouseMove;
            control.MouseLeave -= Control_MouseLeave;
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info == null || string.IsNullOrEmpty(args.Info.Text))
            {
                if (shownText != null)
                    toolTip.Hide(control);
                shownText = null;
            }
            else if (shownText != args.Info.Text)
            {
                shownText = args.Info.Text;
                toolTip.Show(args.Info.Text, control, e.X + 12, e.Y + 18);
            }
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide((Control)sender);
            shownText = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
