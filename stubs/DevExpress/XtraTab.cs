// Replacement for DevExpress's WinForms controls, written from this add-in's calls: DevExpress.XtraTab.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>Tab pages over a TabControl; raises the page changing and changed events.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage current;

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        public int SelectedTabPageIndex
        {
            get => SelectedIndex;
            set => SelectedIndex = value;
        }

        public AppearanceObject AppearancePage => Appearance.Normal;

        public new StateAppearances Appearance { get; } = new StateAppearances();

        public DefaultBoolean ShowTabHeader { get; set; }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout(false);

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (SelectedPageChanging == null || e.Cancel) return;
            var args = new TabPageChangingEventArgs(current, e.TabPage as XtraTabPage);
            SelectedPageChanging(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage previous = current;
            current = SelectedTabPage;
            if (previous != current) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, current));
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (current == null) current = SelectedTabPage;
        }
    }

    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
        }

        public XtraTabPage(string text) : base(text)
        {
        }

        public bool PageVisible { get; set; } = true;

        public bool PageEnabled
        {
            get => Enabled;
            set => Enabled = value;
        }

        public string Tooltip
        {
            get => ToolTipText;
            set => ToolTipText = value;
        }

        public AppearanceObject Appearance => AppearanceStates.Normal;

        private StateAppearances AppearanceStates { get; } = new StateAppearances();
    }
}
