// Replacement for DevExpress's WinForms controls, written from this add-in's calls: DevExpress.XtraGrid, its views and columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>A grid: shows its main view's rows of the DataSource in a DataGridView.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        private object dataSource;
        private string dataMember = "";
        private BaseView mainView;
        private int updates;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToResizeRows = false,
                RowHeadersWidth = 24,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                VirtualMode = true
            };
            Controls.Add(Grid);
            Navigator = new ControlNavigator(this);
        }

        /// <summary>The Windows Forms grid that shows the rows.</summary>
        public DataGridView Grid { get; }

        public event EventHandler DataSourceChanged;

        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                OnDataSourceChanged();
            }
        }

        public string DataMember
        {
            get => dataMember;
            set
            {
                dataMember = value ?? "";
                OnDataSourceChanged();
            }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView?.Detach();
                mainView = value;
                if (mainView != null)
                {
                    if (!ViewCollection.Contains(mainView)) ViewCollection.Add(mainView);
                    mainView.Attach(this);
                }
            }
        }

        public BaseView DefaultView => mainView;

        public BaseView FocusedView => mainView;

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public GridLevelTree LevelTree { get; } = new GridLevelTree();

        public bool UseEmbeddedNavigator
        {
            get => Navigator.Visible;
            set => Navigator.Visible = value;
        }

        internal ControlNavigator Navigator { get; }

        public ControlNavigator EmbeddedNavigator => Navigator;

        public bool IsDesignMode => DesignMode;

        public Collection<BaseView> Views => ViewCollection;

        public bool ShowOnlyPredefinedDetails { get; set; }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        internal bool IsUpdating => updates > 0;

        /// <summary>The rows of the data source, in source order.</summary>
        internal IList List => dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList;

        public void BeginInit() => updates++;

        public void EndInit()
        {
            if (updates > 0) updates--;
            if (updates == 0) mainView?.Rebuild();
        }

        public void BeginUpdate() => BeginInit();

        public void EndUpdate() => EndInit();

        public void ForceInitialize() => mainView?.Rebuild();

        public void RefreshDataSource() => mainView?.RefreshData();

        public void ShowPrintPreview()
        {
        }

        protected virtual void OnDataSourceChanged()
        {
            mainView?.OnDataSourceChanged();
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            mainView?.Rebuild();
        }
    }

    public class GridLevelTree
    {
        public Collection<GridLevelNode> Nodes { get; } = new Collection<GridLevelNode>();
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraGrid;

    /// <summary>The navigator buttons below a grid, over a ToolStrip.</summary>
    public class ControlNavigator
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, Visible = false };

        internal ControlNavigator(GridControl owner)
        {
            Owner = owner;
            owner.Controls.Add(strip);
            Buttons = new NavigatorButtons(this);
        }

        internal GridControl Owner { get; }

        public event NavigatorButtonClickEventHandler ButtonClick;

        public NavigatorButtons Buttons { get; }

        public bool Visible
        {
            get => strip.Visible;
            set => strip.Visible = value;
        }

        public ToolTipController ToolTipController { get; set; }

        public Padding Margin
        {
            get => strip.Margin;
            set => strip.Margin = value;
        }

        public NavigatorButtonsTextLocation TextLocation { get; set; }

        internal void Rebuild()
        {
            strip.Items.Clear();
            foreach (NavigatorButtonBase button in Buttons.All)
            {
                if (!button.Visible) continue;
                NavigatorButtonBase captured = button;
                var item = new ToolStripButton(button.Hint ?? button.Tag?.ToString() ?? "") { Enabled = button.Enabled, ToolTipText = button.Hint };
                item.Click += (s, e) => Press(captured);
                strip.Items.Add(item);
            }
        }

        internal void Press(NavigatorButtonBase button)
        {
            var args = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(this, args);
            if (args.Handled) return;
            var view = Owner.MainView as ColumnView;
            switch (button.ButtonType)
            {
                case NavigatorButtonType.First: view?.MoveFirst(); break;
                case NavigatorButtonType.Last: view?.MoveLast(); break;
                case NavigatorButtonType.Next: view?.MoveNext(); break;
                case NavigatorButtonType.Prev: view?.MovePrev(); break;
                case NavigatorButtonType.Remove: view?.DeleteSelectedRows(); break;
                case NavigatorButtonType.Append: view?.AddNewRow(); break;
            }
        }
    }

    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    public class NavigatorButtonBase
    {
        public virtual NavigatorButtonType ButtonType { get; protected set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Hint { get; set; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageOptions { get; set; }
    }

    public class NavigatorButton : NavigatorButtonBase
    {
        internal NavigatorButton(NavigatorButtonType type)
        {
            ButtonType = type;
        }
    }

    public class NavigatorCustomButton : NavigatorButtonBase
    {
        public NavigatorCustomButton()
        {
            ButtonType = NavigatorButtonType.Custom;
        }

        public NavigatorCustomButton(int imageIndex, string hint) : this()
        {
            ImageIndex = imageIndex;
            Hint = hint;
        }

        public NavigatorCustomButton(int imageIndex, int index, bool enabled, bool visible, string hint, object tag) : this(imageIndex, hint)
        {
            Enabled = enabled;
            Visible = visible;
            Tag = tag;
        }
    }

    /// <summary>The views a grid holds.</summary>
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views) Add(view);
        }
    }

    public class NavigatorCustomButtons : Collection<NavigatorCustomButton>
    {
        public void AddRange(NavigatorCustomButton[] buttons)
        {
            foreach (NavigatorCustomButton button in buttons) Add(button);
        }

        public NavigatorCustomButton Add()
        {
            var button = new NavigatorCustomButton();
            Add(button);
            return button;
        }

        public NavigatorCustomButton Add(int imageIndex, string hint)
        {
            var button = new NavigatorCustomButton(imageIndex, hint);
            Add(button);
            return button;
        }
    }

    public class NavigatorButtons
    {
        private readonly ControlNavigator owner;

        internal NavigatorButtons(ControlNavigator owner)
        {
            this.owner = owner;
        }

        public NavigatorButton First { get; } = new NavigatorButton(NavigatorButtonType.First);
        public NavigatorButton PrevPage { get; } = new NavigatorButton(NavigatorButtonType.PrevPage) { Visible = false };
        public NavigatorButton Prev { get; } = new NavigatorButton(NavigatorButtonType.Prev);
        public NavigatorButton Next { get; } = new NavigatorButton(NavigatorButtonType.Next);
        public NavigatorButton NextPage { get; } = new NavigatorButton(NavigatorButtonType.NextPage) { Visible = false };
        public NavigatorButton Last { get; } = new NavigatorButton(NavigatorButtonType.Last);
        public NavigatorButton Append { get; } = new NavigatorButton(NavigatorButtonType.Append);
        public NavigatorButton Remove { get; } = new NavigatorButton(NavigatorButtonType.Remove);
        public NavigatorButton Edit { get; } = new NavigatorButton(NavigatorButtonType.Edit) { Visible = false };
        public NavigatorButton EndEdit { get; } = new NavigatorButton(NavigatorButtonType.EndEdit) { Visible = false };
        public NavigatorButton CancelEdit { get; } = new NavigatorButton(NavigatorButtonType.CancelEdit) { Visible = false };
        public NavigatorCustomButtons CustomButtons { get; } = new NavigatorCustomButtons();
        public ImageList ImageList { get; set; }

        internal IEnumerable<NavigatorButtonBase> All =>
            new NavigatorButtonBase[] { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }.Concat(CustomButtons);

        public void Refresh() => owner.Rebuild();
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButtonBase button)
        {
            Button = button;
        }

        public NavigatorButtonBase Button { get; }
        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    public enum NavigatorButtonsTextLocation { None, Center, End }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public DefaultBoolean Printable { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public DevExpress.XtraGrid.Columns.AutoFilterCondition AutoFilterCondition { get; set; }
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith }

    public class GridColumnSummaryItem
    {
        public GridColumnSummaryItem()
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
    }

    public class GridColumnSummaryItemCollection : Collection<GridColumnSummaryItem>
    {
        public void AddRange(GridColumnSummaryItem[] items)
        {
            foreach (GridColumnSummaryItem item in items) Add(item);
        }
    }

    /// <summary>A column of a grid view: the field it shows and how.</summary>
    public class GridColumn : Component
    {
        private string caption;
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        private string fieldName = "";

        public GridColumn()
        {
        }

        internal event EventHandler Changed;

        public string Name { get; set; } = "";

        public string FieldName
        {
            get => fieldName;
            set { fieldName = value ?? ""; OnChanged(); }
        }

        public string Caption
        {
            get => caption ?? fieldName;
            set { caption = value; OnChanged(); }
        }

        public string CustomizationCaption { get; set; }

        public string GetCaption() => Caption;

        public string GetTextCaption() => Caption;

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = View?.Columns.Count(c => c.Visible && c != this) ?? 0;
                if (!value) visibleIndex = -1;
                OnChanged();
            }
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                OnChanged();
            }
        }

        public int Width
        {
            get => width;
            set { width = value; OnChanged(); }
        }

        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;
        public ColumnView View { get; internal set; }
        public string ToolTip { get; set; } = "";
        public object Tag { get; set; }
        public FixedStyle Fixed { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public ColumnSortMode SortMode { get; set; }
        public int GroupIndex { get; set; } = -1;
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public string UnboundDataType { get; set; }
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();

        private RepositoryItem columnEdit;

        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set { columnEdit = value; OnChanged(); }
        }

        public RepositoryItem RealColumnEdit => columnEdit ?? new RepositoryItemTextEdit();

        public Type ColumnType
        {
            get
            {
                if (UnboundType == UnboundColumnType.Boolean) return typeof(bool);
                if (UnboundType == UnboundColumnType.Integer) return typeof(int);
                if (UnboundType == UnboundColumnType.Decimal) return typeof(decimal);
                if (UnboundType == UnboundColumnType.DateTime) return typeof(DateTime);
                if (UnboundType == UnboundColumnType.String) return typeof(string);
                return View?.PropertyOf(fieldName)?.PropertyType ?? typeof(object);
            }
        }

        public bool IsUnbound => UnboundType != UnboundColumnType.Bound;

        public void BestFit() => View?.BestFitColumn(this);

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public override string ToString() => Caption;
    }

    public class GridColumnImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public StringAlignment Alignment { get; set; }
    }

    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    /// <summary>The columns of a view.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        internal event EventHandler Changed;

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);

        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) Add(column);
        }

        public GridColumn Add()
        {
            GridColumn column = view.CreateColumn();
            Add(column);
            return column;
        }

        public GridColumn AddField(string fieldName)
        {
            var column = view.CreateColumn();
            column.FieldName = fieldName;
            Add(column);
            return column;
        }

        public GridColumn AddVisible(string fieldName)
        {
            GridColumn column = AddField(fieldName);
            column.Visible = true;
            return column;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            GridColumn column = AddVisible(fieldName);
            column.Caption = caption;
            return column;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            item.Changed += OnColumnChanged;
            OnColumnChanged(item, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnColumnChanged;
            base.RemoveItem(index);
            OnColumnChanged(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this) column.Changed -= OnColumnChanged;
            base.ClearItems();
            OnColumnChanged(this, EventArgs.Empty);
        }

        private void OnColumnChanged(object sender, EventArgs e) => Changed?.Invoke(this, e);
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        public void ClearAndAddRange(GridColumnSortInfo[] infos)
        {
            Clear();
            foreach (GridColumnSortInfo info in infos) Add(info);
        }

        public void ClearAndAddRange(GridColumnSortInfo[] infos, int groupCount) => ClearAndAddRange(infos);
    }

    public class TileViewColumn : GridColumn
    {
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a grid's rows.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private int updates;

        public GridControl GridControl { get; set; }

        public string Name { get; set; } = "";

        public string ViewCaption { get; set; }

        public object Tag { get; set; }

        public BaseView ParentView => null;

        public bool IsLoading => updates > 0;

        public virtual void BeginInit() => updates++;

        public virtual void EndInit()
        {
            if (updates > 0) updates--;
            if (updates == 0) Rebuild();
        }

        public void BeginUpdate() => BeginInit();

        public void EndUpdate() => EndInit();

        public void BeginDataUpdate() => BeginInit();

        public void EndDataUpdate() => EndInit();

        public void LayoutChanged() => Rebuild();

        public virtual void RefreshData() => Rebuild();

        public void Invalidate() => GridControl?.Grid.Invalidate();

        public void Focus() => GridControl?.Grid.Focus();

        internal void Attach(GridControl grid)
        {
            GridControl = grid;
            OnAttached();
            Rebuild();
        }

        internal void Detach()
        {
            OnDetached();
            GridControl = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetached()
        {
        }

        internal virtual void OnDataSourceChanged() => Rebuild();

        internal void Rebuild()
        {
            if (GridControl == null || updates > 0 || GridControl.IsUpdating) return;
            OnRebuild();
        }

        protected virtual void OnRebuild()
        {
        }

        /// <summary>Writes the columns' layout (visibility, order, width) as text lines.</summary>
        public virtual void SaveLayoutToStream(Stream stream)
        {
        }

        public virtual void RestoreLayoutFromStream(Stream stream)
        {
        }

        public void SaveLayoutToXml(string path)
        {
            using (FileStream stream = File.Create(path)) SaveLayoutToStream(stream);
        }

        public void RestoreLayoutFromXml(string path)
        {
            using (FileStream stream = File.OpenRead(path)) RestoreLayoutFromStream(stream);
        }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AllowSmoothScrolling { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
    }

    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public DefaultBoolean ShowAllTableValuesInFilterPopup { get; set; }
        public DefaultBoolean ShowAllTableValuesInCheckedFilterPopup { get; set; }
        public DevExpress.XtraGrid.Columns.FilterPopupMode ColumnFilterPopupMode { get; set; }
    }

    public class ColumnViewOptionsView
    {
        public bool ShowViewCaption { get; set; }
    }

    public class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public string FindNullPrompt { get; set; }
        public int FindDelay { get; set; } = 1000;
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(int focusedRowHandle, object row)
        {
            FocusedRowHandle = focusedRowHandle;
            Row = row;
        }

        public int FocusedRowHandle { get; }
        public object Row { get; }
    }

    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn)
        {
            PrevFocusedColumn = prevFocusedColumn;
            FocusedColumn = focusedColumn;
        }

        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGetData, object row)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Value = value;
            IsGetData = isGetData;
            Row = row;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
        public object Row { get; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
            ListSourceRowIndex = listSourceRowIndex;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
        public bool IsForGroupRow => false;
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, int listSourceRowIndex1, int listSourceRowIndex2, ColumnSortOrder sortOrder)
        {
            Column = column;
            Value1 = value1;
            Value2 = value2;
            ListSourceRowIndex1 = listSourceRowIndex1;
            ListSourceRowIndex2 = listSourceRowIndex2;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class RowDeletedEventArgs : RowObjectEventArgs
    {
        public RowDeletedEventArgs(int rowHandle, object row) : base(rowHandle, row)
        {
        }
    }

    public delegate void RowDeletedEventHandler(object sender, RowDeletedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            Cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics);
            Bounds = bounds;
            Appearance = appearance;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }

        public void DefaultDraw()
        {
        }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>A view that shows its columns; keeps the focused row, the selection and the rows' values.</summary>
    public class ColumnView : BaseView
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        private int focusedRowHandle = InvalidRowHandle;
        private GridColumn focusedColumn;
        private bool rebuilding;
        private readonly HashSet<int> selection = new HashSet<int>();

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            Columns.Changed += (s, e) => Rebuild();
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CancelEventHandler ShowingEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event RowObjectEventHandler RowUpdated;
        public event RowDeletedEventHandler RowDeleted;
        public event RowDeletingEventHandler RowDeleting;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler DataSourceChanged;

        public GridColumnCollection Columns { get; }

        public ColumnViewOptionsBehavior OptionsBehavior => optionsBehavior ?? (optionsBehavior = CreateOptionsBehavior());

        private ColumnViewOptionsBehavior optionsBehavior;

        protected virtual ColumnViewOptionsBehavior CreateOptionsBehavior() => new ColumnViewOptionsBehavior();

        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();

        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();

        public DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection SortInfo { get; } = new DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection();

        public string ActiveFilterString { get; set; }

        public bool ActiveFilterEnabled { get; set; } = true;

        public object DataSource => GridControl?.DataSource;

        public virtual GridColumn CreateColumn() => new GridColumn();

        protected IList List => GridControl?.List;

        protected DataGridView Grid => GridControl?.Grid;

        private bool GridBound => Grid != null && Grid.DataSource != null && Grid.IsHandleCreated;

        internal PropertyDescriptor PropertyOf(string fieldName)
        {
            IList list = List;
            if (list == null || string.IsNullOrEmpty(fieldName)) return null;
            return ListBindingHelper.GetListItemProperties(list).Find(fieldName, true);
        }

        public int RowCount => GridBound ? Grid.Rows.Count : List?.Count ?? 0;

        public int DataRowCount => RowCount;

        public bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        public bool IsValidRowHandle(int rowHandle) => IsDataRow(rowHandle);

        public bool IsNewItemRow(int rowHandle) => rowHandle == NewItemRowHandle;

        public bool IsGroupRow(int rowHandle) => false;

        public bool IsEditing => Grid?.IsCurrentCellInEditMode ?? false;

        public object GetRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle)) return null;
            if (GridBound) return Grid.Rows[rowHandle].DataBoundItem;
            return List[rowHandle];
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            object row = GetRow(rowHandle);
            return row == null ? -1 : List?.IndexOf(row) ?? -1;
        }

        public int ViewRowHandleToDataSourceIndex(int rowHandle) => GetDataSourceRowIndex(rowHandle);

        public int GetRowHandle(int dataSourceIndex)
        {
            IList list = List;
            if (list == null || dataSourceIndex < 0 || dataSourceIndex >= list.Count) return InvalidRowHandle;
            if (!GridBound) return dataSourceIndex;
            object row = list[dataSourceIndex];
            for (int i = 0; i < Grid.Rows.Count; i++)
                if (ReferenceEquals(Grid.Rows[i].DataBoundItem, row) || Equals(Grid.Rows[i].DataBoundItem, row)) return i;
            return InvalidRowHandle;
        }

        public int[] GetDataRowHandles() => Enumerable.Range(0, RowCount).ToArray();

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            object row = GetRow(rowHandle);
            if (row == null) return null;
            if (column.IsUnbound || PropertyOf(column.FieldName) == null && !string.IsNullOrEmpty(column.FieldName) && CustomUnboundColumnData != null)
            {
                var args = new CustomColumnDataEventArgs(column, GetDataSourceRowIndex(rowHandle), null, true, row);
                CustomUnboundColumnData?.Invoke(this, args);
                return args.Value;
            }

            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
            return property?.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName });

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            return DisplayTextOf(column, value, GetDataSourceRowIndex(rowHandle));
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns[fieldName]);

        internal string DisplayTextOf(GridColumn column, object value, int listIndex)
        {
            string text;
            if (column?.ColumnEdit != null) text = column.ColumnEdit.GetDisplayText(value);
            else if (value is IFormattable formattable && !string.IsNullOrEmpty(column?.DisplayFormat.FormatString))
                text = string.Format("{0:" + column.DisplayFormat.FormatString + "}", formattable);
            else text = Convert.ToString(value);
            if (CustomColumnDisplayText != null && column != null)
            {
                var args = new CustomColumnDisplayTextEventArgs(column, value, text, listIndex);
                CustomColumnDisplayText(this, args);
                text = args.DisplayText;
            }

            return text;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (column.IsUnbound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, GetDataSourceRowIndex(rowHandle), value, false, row));
            }
            else
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
                if (property == null || property.IsReadOnly) return;
                property.SetValue(row, ConvertTo(value, property.PropertyType));
            }

            RefreshRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName }, value);

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull || type.IsInstanceOfType(value)) return value;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                return target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target);
            }
            catch (Exception exception) when (exception is InvalidCastException || exception is FormatException)
            {
                return value;
            }
        }

        public int FocusedRowHandle
        {
            get => GridBound && Grid.CurrentCell != null ? Grid.CurrentCell.RowIndex : focusedRowHandle;
            set => FocusRow(value);
        }

        public GridColumn FocusedColumn
        {
            get => focusedColumn;
            set
            {
                GridColumn previous = focusedColumn;
                focusedColumn = value;
                if (GridBound && value != null && FocusedRowHandle >= 0)
                {
                    DataGridViewColumn gridColumn = GridColumnOf(value);
                    if (gridColumn != null && gridColumn.Visible) Grid.CurrentCell = Grid.Rows[FocusedRowHandle].Cells[gridColumn.Index];
                }

                if (previous != value) FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previous, value));
            }
        }

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);

        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(FocusedRowHandle, column);

        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);

        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);

        public object GetFocusedValue() => GetFocusedRowCellValue(FocusedColumn);

        public void SetFocusedValue(object value) => SetFocusedRowCellValue(FocusedColumn, value);

        public object EditingValue
        {
            get => Grid?.IsCurrentCellInEditMode == true ? Grid.EditingControl?.Text : GetFocusedValue();
            set => SetFocusedValue(value);
        }

        public Control ActiveEditor => Grid?.EditingControl;

        private void FocusRow(int rowHandle)
        {
            int previous = FocusedRowHandle;
            focusedRowHandle = IsDataRow(rowHandle) ? rowHandle : InvalidRowHandle;
            if (GridBound)
            {
                if (focusedRowHandle >= 0)
                {
                    DataGridViewColumn first = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                    if (first != null) Grid.CurrentCell = Grid.Rows[focusedRowHandle].Cells[first.Index];
                    if (!OptionsSelectionMulti) Grid.ClearSelection();
                    Grid.Rows[focusedRowHandle].Selected = true;
                }
                else
                {
                    Grid.CurrentCell = null;
                }
            }

            if (previous != FocusedRowHandle) RaiseFocusedRowChanged(previous, FocusedRowHandle);
        }

        protected virtual bool OptionsSelectionMulti => false;

        private int lastFocused = InvalidRowHandle;

        private void RaiseFocusedRowChanged(int previous, int current)
        {
            lastFocused = current;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, current));
            FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(current, GetRow(current)));
        }

        public void MoveFirst() => FocusRow(RowCount > 0 ? 0 : InvalidRowHandle);

        public void MoveLast() => FocusRow(RowCount - 1);

        public void MoveNext() => FocusRow(Math.Min(RowCount - 1, FocusedRowHandle + 1));

        public void MovePrev() => FocusRow(Math.Max(0, FocusedRowHandle - 1));

        public void MoveBy(int delta) => FocusRow(Math.Max(0, Math.Min(RowCount - 1, FocusedRowHandle + delta)));

        public int[] GetSelectedRows()
        {
            if (GridBound)
            {
                int[] rows = Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
                if (rows.Length == 0 && Grid.SelectedCells.Count > 0) rows = Grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderBy(i => i).ToArray();
                return rows;
            }

            if (selection.Count == 0 && IsDataRow(focusedRowHandle)) return new[] { focusedRowHandle };
            return selection.OrderBy(i => i).ToArray();
        }

        public int SelectedRowsCount => GetSelectedRows().Length;

        public void SelectRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle)) return;
            selection.Add(rowHandle);
            if (GridBound) Grid.Rows[rowHandle].Selected = true;
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle));
        }

        public void UnselectRow(int rowHandle)
        {
            selection.Remove(rowHandle);
            if (GridBound && IsDataRow(rowHandle)) Grid.Rows[rowHandle].Selected = false;
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Remove, rowHandle));
        }

        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);

        public void SelectAll()
        {
            for (int i = 0; i < RowCount; i++) selection.Add(i);
            if (GridBound) Grid.SelectAll();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, InvalidRowHandle));
        }

        public void ClearSelection()
        {
            selection.Clear();
            if (GridBound) Grid.ClearSelection();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, InvalidRowHandle));
        }

        public void DeleteRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            IList list = List;
            if (row == null || list == null || list.IsReadOnly || list.IsFixedSize) return;
            var deleting = new RowDeletingEventArgs(rowHandle, row);
            RowDeleting?.Invoke(this, deleting);
            if (deleting.Cancel) return;
            list.Remove(row);
            RefreshData();
            RowDeleted?.Invoke(this, new RowDeletedEventArgs(rowHandle, row));
        }

        public void DeleteSelectedRows()
        {
            foreach (int rowHandle in GetSelectedRows().OrderByDescending(i => i)) DeleteRow(rowHandle);
        }

        public void AddNewRow()
        {
            if (ListBindingHelper.GetList(DataSource) is IBindingList bindingList && bindingList.AllowNew)
            {
                bindingList.AddNew();
                RefreshData();
                FocusRow(RowCount - 1);
            }
        }

        public bool PostEditor()
        {
            if (Grid == null || !Grid.IsCurrentCellInEditMode) return true;
            return Grid.EndEdit();
        }

        public void CloseEditor() => PostEditor();

        public void HideEditor() => Grid?.CancelEdit();

        public void ShowEditor()
        {
            if (Grid == null || Grid.CurrentCell == null) return;
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            if (!args.Cancel) Grid.BeginEdit(true);
        }

        public bool UpdateCurrentRow()
        {
            bool posted = PostEditor();
            if (posted && IsDataRow(FocusedRowHandle)) RowUpdated?.Invoke(this, new RowObjectEventArgs(FocusedRowHandle, GetFocusedRow()));
            return posted;
        }

        public void RefreshRow(int rowHandle)
        {
            if (GridBound && IsDataRow(rowHandle)) Grid.InvalidateRow(rowHandle);
        }

        public override void RefreshData()
        {
            if (GridBound && Grid.DataSource is BindingSource source) source.ResetBindings(false);
            else if (Grid != null && GridControl.DataSource != null)
            {
                Grid.DataSource = null;
                Bind();
            }

            Grid?.Invalidate();
        }

        public void PopulateColumns()
        {
            IList list = List;
            if (list == null) return;
            Columns.Clear();
            int index = 0;
            foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(list))
            {
                GridColumn column = CreateColumn();
                column.FieldName = property.Name;
                column.Caption = property.DisplayName;
                column.VisibleIndex = index++;
                Columns.Add(column);
            }
        }

        public void BestFitColumns() => Grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);

        internal void BestFitColumn(GridColumn column)
        {
            DataGridViewColumn gridColumn = GridColumnOf(column);
            if (gridColumn != null) Grid.AutoResizeColumn(gridColumn.Index, DataGridViewAutoSizeColumnMode.DisplayedCells);
        }

        /// <summary>Writes the visible columns and rows as the text of a PDF file.</summary>
        public void ExportToPdf(string filePath)
        {
            var lines = new List<string> { string.Join("    ", VisibleColumns.Select(c => c.Caption)) };
            for (int row = 0; row < RowCount; row++)
                lines.Add(string.Join("    ", VisibleColumns.Select(c => GetRowCellDisplayText(row, c))));
            DevExpress.XtraPrinting.PdfTextWriter.Write(filePath, lines);
        }

        public void ExpandAllGroups()
        {
        }

        public void CollapseAllGroups()
        {
        }

        public void ClearSorting() => SortInfo.Clear();

        public void ClearColumnsFilter() => ActiveFilterString = null;

        public GridColumn GetVisibleColumn(int visibleIndex) => VisibleColumns.ElementAtOrDefault(visibleIndex);

        public IList<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        internal DataGridViewColumn GridColumnOf(GridColumn column) =>
            Grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);

        internal GridColumn ColumnOf(int gridColumnIndex) =>
            Grid != null && gridColumnIndex >= 0 && gridColumnIndex < Grid.Columns.Count ? Grid.Columns[gridColumnIndex].Tag as GridColumn : null;

        internal override void OnDataSourceChanged()
        {
            base.OnDataSourceChanged();
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual bool ColumnsEditable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;

        protected override void OnAttached()
        {
            DataGridView grid = Grid;
            grid.CurrentCellChanged += OnCurrentCellChanged;
            grid.CellValueNeeded += OnCellValueNeeded;
            grid.CellValuePushed += OnCellValuePushed;
            grid.CellValueChanged += OnGridCellValueChanged;
            grid.CellFormatting += OnCellFormatting;
            grid.CellBeginEdit += OnCellBeginEdit;
            grid.CellValidating += OnCellValidating;
            grid.CurrentCellDirtyStateChanged += OnCurrentCellDirtyStateChanged;
            grid.SelectionChanged += OnGridSelectionChanged;
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.RowValidated += OnRowValidated;
        }

        protected override void OnDetached()
        {
            DataGridView grid = Grid;
            grid.CurrentCellChanged -= OnCurrentCellChanged;
            grid.CellValueNeeded -= OnCellValueNeeded;
            grid.CellValuePushed -= OnCellValuePushed;
            grid.CellValueChanged -= OnGridCellValueChanged;
            grid.CellFormatting -= OnCellFormatting;
            grid.CellBeginEdit -= OnCellBeginEdit;
            grid.CellValidating -= OnCellValidating;
            grid.CurrentCellDirtyStateChanged -= OnCurrentCellDirtyStateChanged;
            grid.SelectionChanged -= OnGridSelectionChanged;
            grid.RowValidated -= OnRowValidated;
        }

        /// <summary>Builds the grid's columns from the view's visible columns and binds the rows.</summary>
        protected override void OnRebuild()
        {
            DataGridView grid = Grid;
            rebuilding = true;
            try
            {
                grid.Columns.Clear();
                foreach (GridColumn column in VisibleColumns)
                {
                    DataGridViewColumn gridColumn = CreateGridColumn(column);
                    gridColumn.Tag = column;
                    gridColumn.Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;
                    gridColumn.HeaderText = column.Caption;
                    gridColumn.ToolTipText = column.ToolTip;
                    gridColumn.Width = Math.Max(column.Width, 5);
                    gridColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                    gridColumn.ReadOnly = !ColumnsEditable || column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowEdit;
                    gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    gridColumn.Frozen = column.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (!column.IsUnbound && PropertyOf(column.FieldName) != null) gridColumn.DataPropertyName = column.FieldName;
                    grid.Columns.Add(gridColumn);
                }

                ConfigureGrid(grid);
                Bind();
            }
            finally
            {
                rebuilding = false;
            }

            if (FocusedRowHandle != lastFocused) RaiseFocusedRowChanged(lastFocused, FocusedRowHandle);
        }

        protected virtual void ConfigureGrid(DataGridView grid)
        {
            grid.ReadOnly = !ColumnsEditable;
            grid.AllowUserToDeleteRows = OptionsBehavior.AllowDeleteRows == DefaultBoolean.True;
        }

        private void Bind()
        {
            DataGridView grid = Grid;
            object source = GridControl.DataSource;
            if (source == null)
            {
                grid.DataSource = null;
                return;
            }

            if (!ReferenceEquals(grid.DataSource, source) || grid.DataMember != GridControl.DataMember)
            {
                grid.DataMember = GridControl.DataMember;
                grid.DataSource = source;
            }
        }

        private static DataGridViewColumn CreateGridColumn(GridColumn column)
        {
            switch (column.ColumnEdit)
            {
                case RepositoryItemCheckEdit _:
                    return new DataGridViewCheckBoxColumn();
                case RepositoryItemLookUpEditBase lookUp when lookUp.DataSource != null:
                    var lookUpColumn = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, FlatStyle = FlatStyle.Flat };
                    lookUpColumn.DataSource = lookUp.Rows;
                    if (lookUp.DisplayMember.Length > 0) lookUpColumn.DisplayMember = lookUp.DisplayMember;
                    if (lookUp.ValueMember.Length > 0) lookUpColumn.ValueMember = lookUp.ValueMember;
                    return lookUpColumn;
                default:
                    return new DataGridViewTextBoxColumn();
            }
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (rebuilding) return;
            int current = FocusedRowHandle;
            focusedRowHandle = current;
            GridColumn column = Grid.CurrentCell == null ? null : ColumnOf(Grid.CurrentCell.ColumnIndex);
            if (column != focusedColumn)
            {
                GridColumn previous = focusedColumn;
                focusedColumn = column;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previous, column));
            }

            if (current != lastFocused) RaiseFocusedRowChanged(lastFocused, current);
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (column == null || e.RowIndex < 0) return;
            e.Value = GetRowCellValue(e.RowIndex, column);
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (column == null || e.RowIndex < 0) return;
            CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, GetDataSourceRowIndex(e.RowIndex), e.Value, false, GetRow(e.RowIndex)));
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, e.Value));
        }

        private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (rebuilding || e.RowIndex < 0) return;
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (column == null || column.IsUnbound) return;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, GetRowCellValue(e.RowIndex, column)));
        }

        private void OnCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (Grid.IsCurrentCellDirty && Grid.CurrentCell is DataGridViewCheckBoxCell) Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (column == null || e.RowIndex < 0) return;
            if (!(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) && !(Grid.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
            {
                e.Value = DisplayTextOf(column, GetRowCellValue(e.RowIndex, column), GetDataSourceRowIndex(e.RowIndex));
                e.FormattingApplied = true;
            }

            AppearanceObject appearance = CellAppearance(e.RowIndex, column);
            if (appearance.Options.UseBackColor) e.CellStyle.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor) e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont) e.CellStyle.Font = appearance.Font;
            if (appearance.TextOptions.HAlignment == HorzAlignment.Center) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (appearance.TextOptions.HAlignment == HorzAlignment.Far) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>The look of one cell: the column's, then what the view's style events set.</summary>
        protected virtual AppearanceObject CellAppearance(int rowHandle, GridColumn column)
        {
            var appearance = new AppearanceObject();
            appearance.Assign(column.AppearanceCell);
            return appearance;
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (column != null && (!column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly))
            {
                e.Cancel = true;
                return;
            }

            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (ValidatingEditor == null || !Grid.IsCurrentCellInEditMode) return;
            var args = new BaseContainerValidateEditorEventArgs(e.FormattedValue);
            ValidatingEditor(this, args);
            if (!args.Valid)
            {
                e.Cancel = true;
                Grid.Rows[e.RowIndex].ErrorText = args.ErrorText;
            }
            else
            {
                Grid.Rows[e.RowIndex].ErrorText = "";
            }
        }

        private void OnRowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!rebuilding && IsDataRow(e.RowIndex)) RowUpdated?.Invoke(this, new RowObjectEventArgs(e.RowIndex, GetRow(e.RowIndex)));
        }

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            if (rebuilding) return;
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, InvalidRowHandle));
        }

        internal int CompareCustom(GridColumn column, object value1, object value2, int index1, int index2, ColumnSortOrder order)
        {
            if (CustomColumnSort == null) return Comparer.Default.Compare(value1, value2);
            var args = new CustomColumnSortEventArgs(column, value1, value2, index1, index2, order);
            CustomColumnSort(this, args);
            return args.Handled ? args.Result : Comparer.Default.Compare(value1, value2);
        }

        public override void SaveLayoutToStream(Stream stream)
        {
            var writer = new StreamWriter(stream);
            foreach (GridColumn column in Columns)
                writer.WriteLine(string.Join("\t", column.Name, column.FieldName, column.VisibleIndex, column.Width, (int)column.SortOrder));
            writer.Flush();
        }

        public override void RestoreLayoutFromStream(Stream stream)
        {
            var reader = new StreamReader(stream);
            BeginUpdate();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] parts = line.Split('\t');
                if (parts.Length < 5) continue;
                GridColumn column = Columns.ColumnByName(parts[0]) ?? Columns.ColumnByFieldName(parts[1]);
                if (column == null) continue;
                if (int.TryParse(parts[2], out int visibleIndex)) column.VisibleIndex = visibleIndex;
                if (int.TryParse(parts[3], out int width)) column.Width = width;
                if (int.TryParse(parts[4], out int sort)) column.SortOrder = (ColumnSortOrder)sort;
            }

            EndUpdate();
        }
    }
}

namespace DevExpress.XtraGrid.Controls
{
    /// <summary>The find panel a grid shows above its rows.</summary>
    public class FindControl : DevExpress.XtraEditors.XtraUserControl
    {
    }
}
