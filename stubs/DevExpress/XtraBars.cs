// Replacement for DevExpress's WinForms controls, written from this add-in's calls: DevExpress.XtraBars.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    [Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, Width = 4, KeyTip = 8, Glyph = 16 }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarManagerCategory
    {
        public BarManagerCategory()
        {
        }

        public BarManagerCategory(string name, Guid guid)
        {
            Name = name;
            Guid = guid;
        }

        public string Name { get; set; }
        public Guid Guid { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class BarManagerCategoryCollection : Collection<BarManagerCategory>
    {
        public void AddRange(BarManagerCategory[] categories)
        {
            foreach (BarManagerCategory category in categories) Add(category);
        }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public object SvgImage { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A command of a bar or popup menu; shown as a tool strip item.</summary>
    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private BarItemVisibility visibility;
        internal event EventHandler Changed;

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public Guid CategoryGuid { get; set; }
        public BarManagerCategory Category { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public SuperToolTip SuperTip { get; set; }
        public BarManager Manager { get; set; }
        public AppearanceObject Appearance => ItemAppearance.Normal;
        public StateAppearances ItemAppearance { get; } = new StateAppearances();
        public Keys ItemShortcut { get; set; }

        public string Caption
        {
            get => caption;
            set { caption = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public BarItemVisibility Visibility
        {
            get => visibility;
            set { visibility = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Image Glyph
        {
            get => ImageOptions.Image;
            set => ImageOptions.Image = value;
        }

        public void PerformClick() => OnClick(null);

        internal void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            var args = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, args);
            Manager?.RaiseItemClick(args);
        }

        internal ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripItem item = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            void Sync()
            {
                item.Text = Caption;
                item.ToolTipText = Hint ?? SuperTip?.ToString();
                item.Enabled = Enabled;
                item.Visible = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
                item.Image = ImageOptions.Image;
                BarItemPaintStyle paintStyle = link?.UserPaintStyle ?? PaintStyle;
                item.DisplayStyle = ImageOptions.Image == null || paintStyle == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text :
                    paintStyle == BarItemPaintStyle.CaptionGlyph || inMenu ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            }

            Sync();
            Changed += (s, e) => Sync();
            item.Click += (s, e) => OnClick(link);
            return item;
        }
    }

    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager?.Items.Add(this);
        }

        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }
        public bool Down { get; set; }
        public bool AllowAllUp { get; set; }
        public int GroupIndex { get; set; }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup, LinkPersistInfo info = null)
        {
            Item = item;
            BeginGroup = beginGroup;
            if (info != null && (info.UserDefine & BarLinkUserDefines.PaintStyle) != 0) UserPaintStyle = info.UserPaintStyle;
        }

        internal BarItemPaintStyle? UserPaintStyle { get; }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption => Item.Caption;
        public bool Visible { get; set; } = true;
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
    }

    /// <summary>A link of a bar or menu to an item, as the designer keeps it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item)
        {
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup, string caption) : this(item, beginGroup)
        {
            UserDefine = userDefine;
            UserCaption = caption;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, object glyph, BarItemPaintStyle paintStyle)
            : this(userDefine, item, beginGroup, caption)
        {
            UserPaintStyle = paintStyle;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item)
        {
            UserDefine = userDefine;
            UserPaintStyle = paintStyle;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup, BarItemPaintStyle paintStyle) : this(item, beginGroup)
        {
            UserDefine = userDefine;
            UserPaintStyle = paintStyle;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public BarLinkUserDefines UserDefine { get; set; }
        public string UserCaption { get; set; }
        public BarItemPaintStyle UserPaintStyle { get; set; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        internal event EventHandler Changed;

        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (LinkPersistInfo link in links) Add(link);
        }

        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DrawBorder { get; set; } = true;
    }

    /// <summary>A toolbar of a bar manager, shown as a ToolStrip in its dock control.</summary>
    public class Bar
    {
        public Bar()
        {
            LinksPersistInfo.Changed += (s, e) => Manager?.Build();
        }

        public Bar(BarManager manager, string barName) : this()
        {
            BarName = barName;
            manager?.Bars.Add(this);
        }

        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public Point FloatLocation { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public bool Visible { get; set; } = true;
        public BarManager Manager { get; internal set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        internal ToolStrip Strip { get; set; }

        public BarItemLink AddItem(BarItem item)
        {
            LinksPersistInfo.Add(new LinkPersistInfo(item));
            return ItemLinks.LastOrDefault();
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items) AddItem(item);
        }
    }

    public class Bars : Collection<Bar>
    {
        private readonly BarManager manager;

        internal Bars(BarManager manager)
        {
            this.manager = manager;
        }

        public Bar this[string barName] => this.FirstOrDefault(b => b.BarName == barName);

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars) Add(bar);
        }

        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
            manager.Build();
        }
    }

    public class BarItems : Collection<BarItem>
    {
        private readonly BarManager manager;

        internal BarItems(BarManager manager)
        {
            this.manager = manager;
        }

        public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items) Add(item);
        }

        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
        }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
        private readonly BarManager manager;

        internal BarDockControls(BarManager manager)
        {
            this.manager = manager;
        }

        protected override void InsertItem(int index, BarDockControl item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
            manager.Build();
        }
    }

    /// <summary>Keeps the bars and items of a form and places each bar's ToolStrip in its dock control.</summary>
    public class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        private int updates;

        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarItems(this);
            DockControls = new BarDockControls(this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event ItemClickEventHandler ItemClick;

        public Bars Bars { get; }
        public BarItems Items { get; }
        public BarDockControls DockControls { get; }
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public object Images { get; set; }
        public ToolTipController ToolTipController { get; set; }

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        public void BeginInit() => updates++;

        public void EndInit()
        {
            if (updates > 0) updates--;
            Build();
        }

        public void BeginUpdate() => BeginInit();

        public void EndUpdate() => EndInit();

        public void ForceInitialize() => Build();

        private static readonly DockStyle[] DockOrder = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };

        /// <summary>Places the bars: each into its standalone dock control, or the dock control of its side.</summary>
        internal void Build()
        {
            if (updates > 0) return;
            List<BarDockControl> sideControls = DockControls.Where(d => !(d is StandaloneBarDockControl)).ToList();
            for (int i = 0; i < sideControls.Count && i < DockOrder.Length; i++)
            {
                sideControls[i].Side = DockOrder[i];
                sideControls[i].Dock = DockOrder[i];
            }

            foreach (BarDockControl dock in DockControls) dock.ClearBars();
            foreach (Bar bar in Bars)
            {
                bar.ItemLinks.Clear();
                var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, Visible = bar.Visible, Text = bar.Text };
                foreach (LinkPersistInfo info in bar.LinksPersistInfo)
                {
                    var link = new BarItemLink(info.Item, info.BeginGroup, info);
                    bar.ItemLinks.Add(link);
                    if (info.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    strip.Items.Add(info.Item.CreateToolStripItem(link, false));
                }

                bar.Strip = strip;
                BarDockControl target = bar.DockStyle == BarDockStyle.Standalone ? bar.StandaloneBarDockControl :
                    sideControls.FirstOrDefault(d => d.Side == SideOf(bar.DockStyle));
                target?.AddBar(strip);
            }
        }

        private static DockStyle SideOf(BarDockStyle style)
        {
            switch (style)
            {
                case BarDockStyle.Bottom: return DockStyle.Bottom;
                case BarDockStyle.Left: return DockStyle.Left;
                case BarDockStyle.Right: return DockStyle.Right;
                default: return DockStyle.Top;
            }
        }
    }

    /// <summary>The strip of a form's side, or a standalone place, that shows bars.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }

        internal DockStyle Side { get; set; }

        public bool IsVertical => Side == DockStyle.Left || Side == DockStyle.Right;

        internal void ClearBars()
        {
            foreach (Control child in Controls.Cast<Control>().ToList()) child.Dispose();
            Controls.Clear();
            FitToBars();
        }

        internal void AddBar(ToolStrip strip)
        {
            if (IsVertical) strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            Controls.Add(strip);
            FitToBars();
        }

        private void FitToBars()
        {
            if (this is StandaloneBarDockControl && Dock != DockStyle.None) return;
            int extent = Controls.Cast<Control>().Sum(c => IsVertical ? c.PreferredSize.Width : c.PreferredSize.Height);
            if (IsVertical) Width = extent;
            else Height = extent;
        }
    }

    public class StandaloneBarDockControl : BarDockControl
    {
        public bool AutoSizeInLayoutControl { get; set; }
    }

    /// <summary>A context menu of bar items, over a ContextMenuStrip.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly ContextMenuStrip strip = new ContextMenuStrip();

        public PopupMenu()
        {
            LinksPersistInfo.Changed += (s, e) => Build();
            strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
        }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public PopupMenu(BarManager manager) : this()
        {
            Manager = manager;
        }

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public string Name { get; set; } = "";
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public bool Visible => strip.Visible;

        public BarItemLink AddItem(BarItem item)
        {
            LinksPersistInfo.Add(new LinkPersistInfo(item));
            return ItemLinks.LastOrDefault();
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items) AddItem(item);
        }

        public void ClearLinks() => LinksPersistInfo.Clear();

        public void BeginInit()
        {
        }

        public void EndInit() => Build();

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point point)
        {
            var args = new CancelEventArgs();
            BeforePopup?.Invoke(this, args);
            if (args.Cancel) return;
            Popup?.Invoke(this, EventArgs.Empty);
            strip.Show(point);
        }

        public void ShowPopup(BarManager manager, Point point)
        {
            Manager = manager;
            ShowPopup(point);
        }

        public void HidePopup() => strip.Close();

        private void Build()
        {
            strip.Items.Clear();
            ItemLinks.Clear();
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                var link = new BarItemLink(info.Item, info.BeginGroup, info);
                ItemLinks.Add(link);
                if (info.Item.Manager == null) info.Item.Manager = Manager;
                if (info.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(info.Item.CreateToolStripItem(link, true));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) strip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.ViewInfo
{
    /// <summary>What a bar manager has highlighted and pressed.</summary>
    public class BarSelectionInfo
    {
        public DevExpress.XtraBars.BarItemLink HighlightedLink { get; set; }
        public DevExpress.XtraBars.BarItemLink PressedLink { get; set; }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A page of a tab pane.</summary>
    public class NavigationPageBase : Panel
    {
        public string Caption
        {
            get => Text;
            set => Text = value;
        }

        public string PageText
        {
            get => Text;
            set => Text = value;
        }

        public object ImageOptions { get; set; }
    }

    public class TabNavigationPage : NavigationPageBase
    {
    }

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page)
        {
            OldPage = oldPage;
            Page = page;
        }

        public NavigationPageBase OldPage { get; }
        public NavigationPageBase Page { get; }
    }

    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    /// <summary>Pages with a row of tab buttons; over a TabControl whose tab pages hold the pages.</summary>
    public class TabPane : Control, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private NavigationPageBase selected;

        public TabPane()
        {
            Controls.Add(tabs);
            Pages = new TabPanePages(this);
            tabs.SelectedIndexChanged += (s, e) =>
            {
                NavigationPageBase page = tabs.SelectedIndex >= 0 && tabs.SelectedIndex < Pages.Count ? Pages[tabs.SelectedIndex] : null;
                SetSelected(page);
            };
        }

        public event SelectedPageChangedEventHandler SelectedPageChanged;

        public TabPanePages Pages { get; }

        public NavigationPageBase SelectedPage
        {
            get => selected;
            set
            {
                int index = Pages.IndexOf(value);
                if (index >= 0) tabs.SelectedIndex = index;
                SetSelected(value);
            }
        }

        public int SelectedPageIndex
        {
            get => Pages.IndexOf(selected);
            set => SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null;
        }

        public bool AllowCollapse { get; set; }

        public System.Drawing.Size RegularSize { get; set; }

        private void SetSelected(NavigationPageBase page)
        {
            if (selected == page) return;
            NavigationPageBase old = selected;
            selected = page;
            SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, page));
        }

        internal void OnPageAdded(NavigationPageBase page)
        {
            var tab = new TabPage(page.Caption ?? "");
            page.Dock = DockStyle.Fill;
            page.TextChanged += (s, e) => tab.Text = page.Text;
            tab.Controls.Add(page);
            tabs.TabPages.Add(tab);
            if (selected == null) SetSelected(page);
        }

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout(false);
    }

    public class TabPanePages : Collection<NavigationPageBase>
    {
        private readonly TabPane owner;

        internal TabPanePages(TabPane owner)
        {
            this.owner = owner;
        }

        public void AddRange(NavigationPageBase[] pages)
        {
            foreach (NavigationPageBase page in pages) Add(page);
        }

        protected override void InsertItem(int index, NavigationPageBase item)
        {
            base.InsertItem(index, item);
            owner.OnPageAdded(item);
        }
    }
}
