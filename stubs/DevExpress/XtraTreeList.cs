// Replacement for DevExpress's WinForms controls, written from this add-in's calls: DevExpress.XtraTreeList.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>The find panel a tree list shows above its nodes.</summary>
    public class FindControl : DevExpress.XtraEditors.XtraUserControl
    {
    }

    public enum DefaultNodeCheckBoxStyle { Default, Check, Radio }

    public enum DragNodesMode { None, Single, Multiple }

    public enum DropNodesMode { Default, Standard, Advanced }

    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }
        public bool HideSelection { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public DefaultBoolean ShowTreeLines { get; set; }
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
    }

    public class TreeListOptionsBehavior
    {
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool PopulateServiceColumns { get; set; }
    }

    public class TreeListOptionsDragAndDrop
    {
        public DragNodesMode DragNodesMode { get; set; }
        public DropNodesMode DropNodesMode { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }

        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    /// <summary>A tree of nodes with columns of values, over a TreeView that shows the first visible column.</summary>
    public class TreeList : Control, ISupportInitialize
    {
        private readonly TreeView view = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private object dataSource;
        private int updates;
        private bool syncing;
        private TreeListNode focused;

        public TreeList()
        {
            Controls.Add(view);
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            view.AfterSelect += (s, e) => { if (!syncing) FocusedNode = e.Node?.Tag as TreeListNode; };
            view.AfterCheck += (s, e) =>
            {
                if (syncing || !(e.Node.Tag is TreeListNode node)) return;
                node.CheckState = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked;
                if (OptionsBehavior.AllowRecursiveNodeChecking) node.SetChildrenChecked(node.CheckState);
                AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
            };
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.MouseDown += (s, e) => OnMouseDown(e);
            view.MouseUp += (s, e) => OnMouseUp(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.Click += (s, e) => OnClick(e);
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterCheckNode;

        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public ToolTipController ToolTipController { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object RootValue { get; set; } = 0;

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                if (value is IBindingList bindingList) bindingList.ListChanged += (s, e) => PopulateFromDataSource();
                PopulateFromDataSource();
            }
        }

        public TreeListNode FocusedNode
        {
            get => focused;
            set
            {
                if (focused == value) return;
                TreeListNode old = focused;
                focused = value;
                syncing = true;
                view.SelectedNode = value?.ViewNode;
                syncing = false;
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }

        public TreeListColumn FocusedColumn { get; set; }

        public IEnumerable<TreeListNode> AllNodes => Nodes.SelectMany(n => new[] { n }.Concat(n.Descendants));

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var node = new TreeListNode { Tag = tag };
            if (nodeData is object[] values) node.Values = values;
            else node.DataRecord = nodeData;
            (parentNode?.Nodes ?? Nodes).Add(node);
            return node;
        }

        public void DeleteNode(TreeListNode node) => (node.ParentNode?.Nodes ?? Nodes).Remove(node);

        public void ClearNodes() => Nodes.Clear();

        public object GetDataRecordByNode(TreeListNode node) => node?.DataRecord;

        public TreeListNode FindNodeByFieldValue(string fieldName, object value) =>
            AllNodes.FirstOrDefault(n => Equals(n.GetValue(fieldName), value));

        public TreeListNode FindNodeByKeyID(object key) => FindNodeByFieldValue(KeyFieldName, key);

        /// <summary>Moves a node to a place among its siblings.</summary>
        public void SetNodeIndex(TreeListNode node, int index)
        {
            TreeListNodes owner = node.ParentNode?.Nodes ?? Nodes;
            if (!owner.Contains(node)) return;
            owner.Move(node, Math.Max(0, Math.Min(index, owner.Count - 1)));
        }

        public int GetNodeIndex(TreeListNode node) => (node.ParentNode?.Nodes ?? Nodes).IndexOf(node);

        public void ExpandAll() => view.ExpandAll();

        public void CollapseAll() => view.CollapseAll();

        public void CheckAll() => SetAllChecked(CheckState.Checked);

        public void UncheckAll() => SetAllChecked(CheckState.Unchecked);

        public List<TreeListNode> GetAllCheckedNodes() => AllNodes.Where(n => n.Checked).ToList();

        public void SetNodeCheckState(TreeListNode node, CheckState state, bool recursive = false)
        {
            node.CheckState = state;
            if (recursive) node.SetChildrenChecked(state);
        }

        private void SetAllChecked(CheckState state)
        {
            foreach (TreeListNode node in AllNodes) node.CheckState = state;
        }

        public void BeginInit() => updates++;

        public void EndInit()
        {
            if (updates > 0) updates--;
            RefreshView();
        }

        public void BeginUpdate() => BeginInit();

        public void EndUpdate() => EndInit();

        public void RefreshDataSource() => PopulateFromDataSource();

        public void RefreshNode(TreeListNode node) => node?.UpdateView();

        internal void OnNodesChanged() => RefreshView();

        internal string TextOf(TreeListNode node)
        {
            TreeListColumn column = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault() ?? Columns.FirstOrDefault();
            object value = column == null ? node.Values.FirstOrDefault() ?? node.DataRecord : node.GetValue(column);
            return column?.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : Convert.ToString(value);
        }

        private void PopulateFromDataSource()
        {
            if (dataSource == null) return;
            IList list = ListBindingHelper.GetList(dataSource) as IList;
            if (list == null) return;
            updates++;
            Nodes.Clear();
            var byKey = new Dictionary<object, TreeListNode>();
            var pending = new List<(TreeListNode node, object parent)>();
            foreach (object row in list)
            {
                var node = new TreeListNode { DataRecord = row };
                object key = Member(row, KeyFieldName);
                object parent = Member(row, ParentFieldName);
                if (key != null && !byKey.ContainsKey(key)) byKey[key] = node;
                pending.Add((node, parent));
            }

            foreach ((TreeListNode node, object parent) in pending)
            {
                if (parent != null && byKey.TryGetValue(parent, out TreeListNode parentNode) && parentNode != node) parentNode.Nodes.Add(node);
                else Nodes.Add(node);
            }

            updates--;
            RefreshView();
        }

        private static object Member(object row, string name)
        {
            if (row == null || string.IsNullOrEmpty(name)) return null;
            return TypeDescriptor.GetProperties(row).Find(name, true)?.GetValue(row);
        }

        private void RefreshView()
        {
            if (updates > 0) return;
            syncing = true;
            view.BeginUpdate();
            view.Nodes.Clear();
            view.CheckBoxes = OptionsView.ShowCheckBoxes || OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Check;
            view.ShowLines = OptionsView.ShowTreeLines != DefaultBoolean.False;
            view.HideSelection = OptionsView.HideSelection;
            foreach (TreeListNode node in Nodes) view.Nodes.Add(node.BuildView());
            view.SelectedNode = focused?.ViewNode;
            view.EndUpdate();
            syncing = false;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: its values by column, its check state and its child nodes.</summary>
    public class TreeListNode
    {
        private CheckState checkState;
        private bool expanded;

        public TreeListNode()
        {
            Nodes = new TreeListNodes(null, this);
        }

        public TreeListNodes Nodes { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeList TreeList => ParentNode?.TreeList ?? Owner;
        internal TreeList Owner { get; set; }
        public object Tag { get; set; }
        public object[] Values { get; set; } = new object[0];
        internal object DataRecord { get; set; }
        internal TreeNode ViewNode { get; private set; }
        public int Id => TreeList?.AllNodes.ToList().IndexOf(this) ?? -1;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool HasChildren => Nodes.Count > 0;
        public TreeListNode FirstNode => Nodes.FirstOrDefault();
        public TreeListNode LastNode => Nodes.LastOrDefault();
        public bool Visible { get; set; } = true;
        public bool Selected { get; set; }

        public TreeListNode PrevNode
        {
            get
            {
                TreeListNodes owner = ParentNode?.Nodes ?? TreeList?.Nodes;
                int index = owner?.IndexOf(this) ?? -1;
                return index > 0 ? owner[index - 1] : null;
            }
        }

        public TreeListNode NextNode
        {
            get
            {
                TreeListNodes owner = ParentNode?.Nodes ?? TreeList?.Nodes;
                int index = owner?.IndexOf(this) ?? -1;
                return index >= 0 && index < owner.Count - 1 ? owner[index + 1] : null;
            }
        }

        internal IEnumerable<TreeListNode> Descendants => Nodes.SelectMany(n => new[] { n }.Concat(n.Descendants));

        public bool Checked
        {
            get => checkState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public CheckState CheckState
        {
            get => checkState;
            set
            {
                checkState = value;
                if (ViewNode != null && ViewNode.Checked != (value == CheckState.Checked)) ViewNode.Checked = value == CheckState.Checked;
            }
        }

        public bool Expanded
        {
            get => expanded;
            set
            {
                expanded = value;
                if (ViewNode == null) return;
                if (value) ViewNode.Expand();
                else ViewNode.Collapse();
            }
        }

        public object GetValue(TreeListColumn column)
        {
            if (column == null) return null;
            if (DataRecord != null) return TypeDescriptor.GetProperties(DataRecord).Find(column.FieldName, true)?.GetValue(DataRecord);
            int index = column.AbsoluteIndex;
            return index >= 0 && index < Values.Length ? Values[index] : null;
        }

        public object GetValue(string fieldName)
        {
            TreeListColumn column = TreeList?.Columns[fieldName];
            if (column != null) return GetValue(column);
            return DataRecord == null ? null : TypeDescriptor.GetProperties(DataRecord).Find(fieldName, true)?.GetValue(DataRecord);
        }

        public object GetValue(int columnIndex)
        {
            TreeListColumn column = TreeList != null && columnIndex >= 0 && columnIndex < TreeList.Columns.Count ? TreeList.Columns[columnIndex] : null;
            return column != null ? GetValue(column) : columnIndex >= 0 && columnIndex < Values.Length ? Values[columnIndex] : null;
        }

        public string GetDisplayText(TreeListColumn column) => column?.ColumnEdit?.GetDisplayText(GetValue(column)) ?? Convert.ToString(GetValue(column));

        public void SetValue(TreeListColumn column, object value)
        {
            if (column == null) return;
            if (DataRecord != null)
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(DataRecord).Find(column.FieldName, true);
                if (property != null && !property.IsReadOnly) property.SetValue(DataRecord, value);
            }
            else
            {
                int index = column.AbsoluteIndex;
                if (index >= Values.Length)
                {
                    object[] values = Values;
                    Array.Resize(ref values, index + 1);
                    Values = values;
                }

                if (index >= 0) Values[index] = value;
            }

            UpdateView();
        }

        public void SetValue(string fieldName, object value) => SetValue(TreeList?.Columns[fieldName], value);

        public void ExpandAll()
        {
            Expanded = true;
            foreach (TreeListNode node in Nodes) node.ExpandAll();
        }

        public void CheckAll() => SetChildrenChecked(CheckState.Checked);

        public void UncheckAll() => SetChildrenChecked(CheckState.Unchecked);

        internal void SetChildrenChecked(CheckState state)
        {
            foreach (TreeListNode node in Nodes)
            {
                node.CheckState = state;
                node.SetChildrenChecked(state);
            }
        }

        internal TreeNode BuildView()
        {
            ViewNode = new TreeNode(TreeList?.TextOf(this) ?? "") { Tag = this, Checked = Checked };
            foreach (TreeListNode node in Nodes) ViewNode.Nodes.Add(node.BuildView());
            if (expanded) ViewNode.Expand();
            return ViewNode;
        }

        internal void UpdateView()
        {
            if (ViewNode != null && TreeList != null) ViewNode.Text = TreeList.TextOf(this);
        }
    }

    public class TreeListNodes : Collection<TreeListNode>
    {
        private readonly TreeList owner;
        private readonly TreeListNode parent;

        internal TreeListNodes(TreeList owner, TreeListNode parent)
        {
            this.owner = owner;
            this.parent = parent;
        }

        public TreeListNode ParentNode => parent;

        public TreeList TreeList => owner ?? parent?.TreeList;

        internal void Move(TreeListNode node, int index)
        {
            base.RemoveItem(IndexOf(node));
            base.InsertItem(index, node);
            TreeList?.OnNodesChanged();
        }

        protected override void InsertItem(int index, TreeListNode item)
        {
            base.InsertItem(index, item);
            item.ParentNode = parent;
            item.Owner = owner;
            TreeList?.OnNodesChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            TreeList?.OnNodesChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            TreeList?.OnNodesChanged();
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of a tree list: the field or value index it shows.</summary>
    public class TreeListColumn : Component
    {
        private bool visible;
        private int visibleIndex = -1;

        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public DevExpress.XtraGrid.Columns.OptionsColumn OptionsColumn { get; } = new DevExpress.XtraGrid.Columns.OptionsColumn();
        public DevExpress.XtraGrid.Columns.OptionsColumnFilter OptionsFilter { get; } = new DevExpress.XtraGrid.Columns.OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public TreeList TreeList { get; internal set; }
        public int AbsoluteIndex => TreeList?.Columns.IndexOf(this) ?? -1;
        public object Tag { get; set; }
        public string ToolTip { get; set; } = "";
        public Type UnboundDataType { get; set; }

        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = 0;
                if (!value) visibleIndex = -1;
            }
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                visibleIndex = value;
                visible = value >= 0;
            }
        }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList owner;

        internal TreeListColumnCollection(TreeList owner)
        {
            this.owner = owner;
        }

        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public TreeListColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);

        public TreeListColumn ColumnByFieldName(string fieldName) => this[fieldName];

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns) Add(column);
        }

        public TreeListColumn AddVisible(string fieldName)
        {
            var column = new TreeListColumn { FieldName = fieldName, Caption = fieldName, Visible = true };
            Add(column);
            return column;
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = owner;
        }
    }
}
