// Replacement for DevExpress's WinForms controls, written from this add-in's calls: DevExpress.Utils and its neighbours.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum MessageBeepSound { }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public enum HorizontalAlignment { Default, Left, Center, Right }

    public enum Locations { Default, Top, Bottom, Left, Right }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    /// <summary>Holds the look that is set on a control or a part of one.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor;
        private Color backColor;

        public event EventHandler Changed;

        public Font Font
        {
            get => font ?? Control.DefaultFont;
            set { font = value; Options.UseFont = value != null; OnChanged(); }
        }

        public Color ForeColor
        {
            get => foreColor;
            set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BackColor
        {
            get => backColor;
            set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BorderColor { get; set; }

        public FontStyle FontStyleDelta
        {
            get => font?.Style ?? FontStyle.Regular;
            set => Font = new Font(Font, value);
        }

        public float FontSizeDelta { get; set; }

        public TextOptions TextOptions { get; } = new TextOptions();

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public void Assign(AppearanceObject source)
        {
            font = source.font;
            foreColor = source.foreColor;
            backColor = source.backColor;
            BorderColor = source.BorderColor;
            TextOptions.HAlignment = source.TextOptions.HAlignment;
            TextOptions.VAlignment = source.TextOptions.VAlignment;
            TextOptions.WordWrap = source.TextOptions.WordWrap;
            Options.UseFont = source.Options.UseFont;
            Options.UseForeColor = source.Options.UseForeColor;
            Options.UseBackColor = source.Options.UseBackColor;
            Options.UseTextOptions = source.Options.UseTextOptions;
            OnChanged();
        }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        internal void ApplyTo(Control control)
        {
            if (font != null) control.Font = font;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (!backColor.IsEmpty) control.BackColor = backColor;
        }
    }

    /// <summary>Appearances for the states of an item.</summary>
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
        public AppearanceObject ItemSelected { get; } = new AppearanceObject();
        public AppearanceObject Focused { get; } = new AppearanceObject();
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class ToolTipSetupArgs
    {
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipSetupArgs Title { get; } = new ToolTipSetupArgs();
        public ToolTipSetupArgs Contents { get; } = new ToolTipSetupArgs();
        public ToolTipSetupArgs Footer { get; } = new ToolTipSetupArgs();
        public bool ShowFooterSeparator { get; set; }
        public bool AllowHtmlText { get; set; }
    }

    /// <summary>A tool tip made of a title, contents and a footer; shows as their joined text.</summary>
    public class SuperToolTip
    {
        private SuperToolTipSetupArgs args = new SuperToolTipSetupArgs();

        public DefaultBoolean AllowHtmlText { get; set; }

        public int MaxWidth { get; set; }

        public void Setup(SuperToolTipSetupArgs info) => args = info;

        public override string ToString() =>
            string.Join(Environment.NewLine, new[] { args.Title.Text, args.Contents.Text, args.Footer.Text }.Where(t => !string.IsNullOrEmpty(t)));
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object @object, string text)
        {
            Object = @object;
            Text = text;
        }

        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, object selectedObject, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            SelectedObject = selectedObject;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }
        public object SelectedObject { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows the tool tips of the controls that name it, over a Windows Forms ToolTip.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public static ToolTipController DefaultController { get; } = new ToolTipController();

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public bool AllowHtmlText { get; set; }

        public int AutoPopDelay
        {
            get => toolTip.AutoPopDelay;
            set => toolTip.AutoPopDelay = value;
        }

        public int InitialDelay
        {
            get => toolTip.InitialDelay;
            set => toolTip.InitialDelay = value;
        }

        public int ReshowDelay
        {
            get => toolTip.ReshowDelay;
            set => toolTip.ReshowDelay = value;
        }

        public bool KeepWhileHovered { get; set; }

        public bool Rounded { get; set; }

        public ToolTipType ToolTipType { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();

        public void SetToolTip(Control control, string text) => toolTip.SetToolTip(control, text);

        public string GetToolTip(Control control) => toolTip.GetToolTip(control);

        public void SetSuperTip(Control control, SuperToolTip superTip) => toolTip.SetToolTip(control, superTip?.ToString());

        public void SetTitle(Control control, string title) => toolTip.ToolTipTitle = title;

        internal void Attach(Control control, string text)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, Point.Empty);
            GetActiveObjectInfo?.Invoke(this, args);
            toolTip.SetToolTip(control, args.Info?.Text ?? args.Info?.SuperTip?.ToString() ?? text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
}

namespace DevExpress.Utils.Menu
{
    using System.Collections.ObjectModel;

    /// <summary>A component that shows editors' context menus.</summary>
    public interface IDXMenuManager
    {
    }

    /// <summary>An item of a grid's or editor's context menu.</summary>
    public class DXMenuItem
    {
        public DXMenuItem()
        {
        }

        public DXMenuItem(string caption)
        {
            Caption = caption;
        }

        public DXMenuItem(string caption, EventHandler click) : this(caption)
        {
            if (click != null) Click += click;
        }

        public event EventHandler Click;

        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }

        public void GenerateClickEvent() => Click?.Invoke(this, EventArgs.Empty);

        internal ToolStripItem ToToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image, (s, e) => GenerateClickEvent()) { Enabled = Enabled, Visible = Visible, Tag = this };
            return item;
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
    }

    public class DXPopupMenu : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal ContextMenuStrip ToContextMenu()
        {
            var menu = new ContextMenuStrip();
            foreach (DXMenuItem item in Items)
            {
                if (item.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
                menu.Items.Add(item.ToToolStripItem());
            }

            return menu;
        }
    }
}
