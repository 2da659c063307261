// Replacement for DevExpress's WinForms controls, written from this add-in's calls: the grid view, banded and tile views.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }

    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }

    public class GridOptionsView : ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ShowVertLines { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;

        public DefaultBoolean ShowVerticalLines
        {
            get => ShowVertLines ? DefaultBoolean.Default : DefaultBoolean.False;
            set => ShowVertLines = value != DefaultBoolean.False;
        }

        public DefaultBoolean ShowHorizontalLines
        {
            get => ShowHorzLines ? DefaultBoolean.Default : DefaultBoolean.False;
            set => ShowHorzLines = value != DefaultBoolean.False;
        }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ColumnHeaderAutoHeight { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public DefaultBoolean ShowButtonMode { get; set; }
    }

    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowCheckBoxSelectorInPrintExport { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public bool AllowFixedGroups { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowGroupSummaryEditorItem { get; set; }
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
    }

    public class GridOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }
        public DefaultBoolean AllowExcelFormatting { get; set; }
        public DefaultBoolean CopyColumnHeaders { get; set; }
    }

    public class GridOptionsPrint
    {
        public bool PrintHeader { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
        public bool EnterMoveNextColumn { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance, object cellValue)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
            CellValue = cellValue;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle, GridHitInfo hitInfo) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            HitInfo = hitInfo;
        }

        public int RowHandle { get; }
        public GridHitInfo HitInfo { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view)
        {
            View = view;
        }

        public GridView View { get; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo, Point point)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
            Point = point;
        }

        public GridMenuType MenuType { get; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column) : this(rowHandle, column, column?.ColumnEdit)
        {
        }

        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class FooterCellCustomDrawEventArgs : RowCellCustomDrawEventArgs
    {
        public FooterCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
            : base(graphics, bounds, appearance, rowHandle, column, cellValue, displayText)
        {
        }
    }

    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    /// <summary>The table view of a grid: rows and columns, with the style, click and menu events.</summary>
    public class GridView : ColumnView
    {
        private readonly ContextMenuStrip menuStrip = new ContextMenuStrip();

        public GridView()
        {
        }

        public GridView(GridControl grid) : this()
        {
            grid.MainView = this;
        }

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowClickEventHandler RowClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event FooterCellCustomDrawEventHandler CustomDrawRowFooterCell;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler Click;
        public event InitNewRowEventHandler InitNewRow;

        /// <summary>Raised before an Excel-style filter popup opens; this grid shows no such popup.</summary>
        public event FilterPopupExcelPrepareTemplateEventHandler FilterPopupExcelPrepareTemplate;

        public GridOptionsView OptionsView => optionsView ?? (optionsView = CreateOptionsView());

        private GridOptionsView optionsView;

        protected virtual GridOptionsView CreateOptionsView() => new GridOptionsView();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public new GridOptionsBehavior OptionsBehavior => (GridOptionsBehavior)base.OptionsBehavior;

        protected override ColumnViewOptionsBehavior CreateOptionsBehavior() => new GridOptionsBehavior();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();

        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();

        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public string GroupPanelText { get; set; }

        public string NewItemRowText { get; set; }

        public int GroupCount => 0;

        public int IndicatorWidth { get; set; } = -1;

        public int RowHeight { get; set; } = -1;

        public int DetailHeight { get; set; } = 350;

        public int ColumnPanelRowHeight { get; set; } = -1;

        public int FooterPanelHeight { get; set; } = -1;

        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();

        protected override bool OptionsSelectionMulti => OptionsSelection.MultiSelect;


        /// <summary>Finds what lies under a point of the grid.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { HitPoint = point };
            DataGridView grid = GridControl?.Grid;
            if (grid == null) return info;
            DataGridView.HitTestInfo hit = grid.HitTest(point.X, point.Y);
            info.RowHandle = hit.RowIndex >= 0 ? hit.RowIndex : InvalidRowHandle;
            info.Column = ColumnOf(hit.ColumnIndex);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; break;
                default: info.HitTest = GridHitTest.EmptyRow; break;
            }

            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        public void ShowCustomization()
        {
        }

        public void HideCustomization()
        {
        }

        public void ShowFindPanel() => OptionsFind.AlwaysVisible = true;

        public void HideFindPanel() => OptionsFind.AlwaysVisible = false;

        public void OptionsLayoutChanged() => Rebuild();

        protected override void ConfigureGrid(DataGridView grid)
        {
            base.ConfigureGrid(grid);
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.CellBorderStyle = OptionsView.ShowVertLines && OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.Single :
                OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal :
                OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            if (RowHeight > 0) grid.RowTemplate.Height = RowHeight;
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            DataGridView grid = GridControl.Grid;
            grid.CellMouseClick += OnCellMouseClick;
            grid.DoubleClick += OnGridDoubleClick;
            grid.KeyDown += OnGridKeyDown;
            grid.MouseDown += OnGridMouseDown;
            grid.MouseUp += OnGridMouseUp;
            grid.CellPainting += OnCellPainting;
            grid.EditingControlShowing += OnEditingControlShowing;
        }

        protected override void OnDetached()
        {
            DataGridView grid = GridControl.Grid;
            grid.CellMouseClick -= OnCellMouseClick;
            grid.DoubleClick -= OnGridDoubleClick;
            grid.KeyDown -= OnGridKeyDown;
            grid.MouseDown -= OnGridMouseDown;
            grid.MouseUp -= OnGridMouseUp;
            grid.CellPainting -= OnCellPainting;
            grid.EditingControlShowing -= OnEditingControlShowing;
            base.OnDetached();
        }

        protected override AppearanceObject CellAppearance(int rowHandle, GridColumn column)
        {
            AppearanceObject appearance = base.CellAppearance(rowHandle, column);
            var rowArgs = new RowStyleEventArgs(rowHandle, appearance);
            RowStyle?.Invoke(this, rowArgs);
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, appearance, GetRowCellValue(rowHandle, column)));
            return appearance;
        }

        /// <summary>The editor settings for one cell, as the CustomRowCellEdit handlers choose them.</summary>
        public RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column)
        {
            var args = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, args);
            CustomRowCellEditForEditing?.Invoke(this, args);
            return args.RepositoryItem;
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewCell cell = GridControl.Grid.CurrentCell;
            if (cell == null) return;
            GridColumn column = ColumnOf(cell.ColumnIndex);
            if (column != null) GetRowCellRepositoryItem(cell.RowIndex, column);
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0) return;
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (column == null) return;
            var appearance = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, appearance, e.RowIndex, column, e.Value, Convert.ToString(e.FormattedValue));
            CustomDrawCell(this, args);
            e.Handled = args.Handled;
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            GridHitInfo hitInfo = CalcHitInfo(GridControl.Grid.PointToClient(Cursor.Position));
            RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex, hitInfo));
            Click?.Invoke(this, e);
        }

        private void OnGridDoubleClick(object sender, EventArgs e) => DoubleClick?.Invoke(this, e);

        private void OnGridKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(this, e);

        private void OnGridMouseDown(object sender, MouseEventArgs e) => MouseDown?.Invoke(this, e);

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            MouseUp?.Invoke(this, e);
            if (e.Button != MouseButtons.Right || PopupMenuShowing == null) return;
            GridHitInfo hitInfo = CalcHitInfo(e.Location);
            if (hitInfo.InRow) FocusedRowHandle = hitInfo.RowHandle;
            var menu = new GridViewMenu(this);
            var args = new PopupMenuShowingEventArgs(hitInfo.InRow ? GridMenuType.Row : hitInfo.InColumn ? GridMenuType.Column : GridMenuType.User, menu, hitInfo, e.Location);
            PopupMenuShowing(this, args);
            if (!args.Allow || args.Menu == null || args.Menu.Items.Count == 0) return;
            menuStrip.Items.Clear();
            foreach (DXMenuItem item in args.Menu.Items)
            {
                if (item.BeginGroup && menuStrip.Items.Count > 0) menuStrip.Items.Add(new ToolStripSeparator());
                menuStrip.Items.Add(item.ToToolStripItem());
            }

            menuStrip.Show(GridControl.Grid, e.Location);
        }

        internal void RaiseInitNewRow(int rowHandle) => InitNewRow?.Invoke(this, new InitNewRowEventArgs(rowHandle));

        protected override void Dispose(bool disposing)
        {
            if (disposing) menuStrip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class FilterPopupExcelPrepareTemplateEventArgs : EventArgs
    {
        public FilterPopupExcelPrepareTemplateEventArgs(GridColumn column, Control template)
        {
            Column = column;
            Template = template;
        }

        public GridColumn Column { get; }
        public Control Template { get; set; }
    }

    public delegate void FilterPopupExcelPrepareTemplateEventHandler(object sender, FilterPopupExcelPrepareTemplateEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class GridGroupSummaryItem : GridColumnSummaryItem
    {
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : Collection<GridGroupSummaryItem>
    {
        public void AddRange(GridGroupSummaryItem[] items)
        {
            foreach (GridGroupSummaryItem item in items) Add(item);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FilterPopupMode { Default, List, CheckedList, Excel, DateSmart, Date, DateAlt }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnPanel, RowCell, RowIndicator, Row, EmptyRow, GroupPanel, Footer, RowFooter }

    /// <summary>What lies under a point of a grid view.</summary>
    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; } = DevExpress.XtraGrid.Views.Base.ColumnView.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.Row || HitTest == GridHitTest.RowIndicator;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel;
        public bool InDataRow => InRow && RowHandle >= 0;
        public bool InGroupRow => false;
        public bool IsValid => HitTest != GridHitTest.None;
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A band: a caption over a group of columns.</summary>
    public class GridBand : Component
    {
        public GridBand()
        {
            Columns = new BandedGridColumnCollection(this);
        }

        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public object Tag { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridBandCollection Children { get; } = new GridBandCollection();
        public BandedGridColumnCollection Columns { get; }
        public GridBand ParentBand { get; internal set; }
        public BandedGridView View { get; internal set; }
        public DevExpress.XtraGrid.Views.BandedGrid.OptionsBand OptionsBand { get; } = new OptionsBand();
    }

    public class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public class GridBandCollection : Collection<GridBand>
    {
        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand band in bands) Add(band);
        }

        public GridBand AddBand(string caption)
        {
            var band = new GridBand { Caption = caption };
            Add(band);
            return band;
        }
    }

    public class BandedGridColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand band;

        internal BandedGridColumnCollection(GridBand band)
        {
            this.band = band;
        }

        public void AddRange(BandedGridColumn[] columns)
        {
            foreach (BandedGridColumn column in columns) Add(column);
        }

        protected override void InsertItem(int index, BandedGridColumn item)
        {
            base.InsertItem(index, item);
            item.OwnerBand = band;
        }
    }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
        public bool AutoFillDown { get; set; }
    }

    /// <summary>A grid view whose columns stand under bands; shown as a grid view.</summary>
    public class BandedGridView : GridView
    {
        public GridBandCollection Bands { get; } = new GridBandCollection();

        public override GridColumn CreateColumn() => new BandedGridColumn();

        public new BandedGridOptionsView OptionsView => (BandedGridOptionsView)base.OptionsView;

        protected override GridOptionsView CreateOptionsView() => new BandedGridOptionsView();
    }

    public class BandedGridOptionsView : GridOptionsView
    {
        public bool ShowBands { get; set; } = true;
    }

    public class AdvBandedGridView : BandedGridView
    {
    }
}
