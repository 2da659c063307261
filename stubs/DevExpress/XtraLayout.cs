// Replacement for DevExpress's WinForms controls, written from this add-in's calls: DevExpress.XtraLayout.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A control whose look the editors that name it share.</summary>
    public interface IStyleController
    {
        AppearanceObject Appearance { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
        public bool ShowLoadButton { get; set; } = true;
        public bool ShowSaveButton { get; set; } = true;
    }

    /// <summary>An item of a layout: a place with a size and padding.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(5);
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutControlGroup Parent { get; internal set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal virtual void Arrange(Point origin)
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }

        internal override void Arrange(Point origin)
        {
            if (Control == null) return;
            Control.Visible = Visible;
            Control.SetBounds(origin.X + Location.X + Padding.Left, origin.Y + Location.Y + Padding.Top,
                Math.Max(0, Size.Width - Padding.Left - Padding.Right), Math.Max(0, Size.Height - Padding.Top - Padding.Bottom));
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup owner;

        internal LayoutGroupItemCollection(LayoutControlGroup owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items) Add(item);
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
        }
    }

    public class LayoutGroup : BaseLayoutItem
    {
    }

    /// <summary>A group of layout items; places each item's control at the item's bounds.</summary>
    public class LayoutControlGroup : LayoutGroup
    {
        public LayoutControlGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public bool EnableIndentsWithoutBorders { get; set; }

        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text, Control = control };
            Items.Add(item);
            return item;
        }

        internal override void Arrange(Point origin)
        {
            var inner = new Point(origin.X + Location.X + Padding.Left, origin.Y + Location.Y + Padding.Top);
            foreach (BaseLayoutItem item in Items) item.Arrange(inner);
        }
    }

    /// <summary>A panel whose controls stand where its layout items say.</summary>
    public class LayoutControl : Panel, ISupportInitialize, DevExpress.XtraEditors.IStyleController
    {
        private LayoutControlGroup root;
        private int updates;

        public LayoutControlGroup Root
        {
            get => root ?? (root = new LayoutControlGroup());
            set { root = value; Arrange(); }
        }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public void BeginInit() => updates++;

        public void EndInit()
        {
            if (updates > 0) updates--;
            Arrange();
        }

        public void BeginUpdate() => BeginInit();

        public void EndUpdate() => EndInit();

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Arrange();
        }

        private void Arrange()
        {
            if (updates > 0 || root == null) return;
            root.Arrange(Point.Empty);
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>The space around a layout item.</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all)
        {
        }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All => Left == Right && Left == Top && Left == Bottom ? Left : -1;
    }
}
