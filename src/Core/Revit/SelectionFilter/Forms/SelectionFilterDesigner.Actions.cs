using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using alleBex.Core.DataStructures;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal sealed partial class SelectionFilterDesigner : ValidatableForm
    {
        private readonly OperationViews operationViews;

        /// <summary>
        /// The filter the designer was opened on, and the one that a chosen filter must equal.
        /// </summary>
        private readonly SelectionFilterEditButton FilterEdit = new SelectionFilterEditButton();
        private readonly SelectionFilterEditButton ParentFilterEdit = new SelectionFilterEditButton();

        internal SelectionFilterOperand SelectedOperand { get; private set; }

        private ToolTipController ToolTipSource => DefaultToolTipController;

        internal SelectionFilterDesigner(SelectionFilter filter, bool isEmbeddedFilter, Predicate<Category> categoryAllowed)
        {
            InitializeComponent();
            EditFilter = filter ?? new SelectionFilter();
            IsEmbeddedFilter = isEmbeddedFilter;
            CategoryAllowed = categoryAllowed;
            OperationList = new BindableList<SelectionFilterOperation>();
            CategoryList = new BindableList<CategoryNode>();
            ValidOperands = new HashSet<SelectionFilterOperand>();
            FilterEdit.EditValue = EditFilter;
            RulesTreeList.KeyFieldName = nameof(SelectionFilterOperation.Id);
            RulesTreeList.ParentFieldName = nameof(SelectionFilterOperation.ParentId);
            RulesTreeList.DataSource = OperationList;
            CategoryTreeList.DataSource = CategoryList;
            operationViews = new OperationViews(RulesTreeList, OperationList, EditFilter);
            // The rule tree hangs under one group; a filter without rules starts with an empty And
            // group, so the add buttons have an operation to add to.
            foreach (SelectionFilterOperation operation in EditFilter.Rules)
            {
                OperationList.Add(operation);
            }
            if (OperationList.Count == 0)
            {
                operationViews.Add(new SelectionFilterOperation(SelectionFilterOperationType.And, EditFilter, 0));
            }
            new OperationSelection { Designer = this, selected = OperationList[0] }.ApplySelection();
            DesignerHandlers handlers = new DesignerHandlers { Designer = this };
            FormClosed += handlers.HandleFormClosed;
            CheckAllCategoriesButton.Click += (sender, e) => CategoryTreeList.AllNodes.ToList().ForEach(new NodeCheckSetter { check = true }.ApplyCheck);
            UncheckAllCategoriesButton.Click += (sender, e) => CategoryTreeList.AllNodes.ToList().ForEach(new NodeCheckSetter { check = false }.ApplyCheck);
            UpdateDesigner();
        }

        /// <summary>
        /// Takes the name, groups and checked categories into the filter when the designer closes
        /// with OK.
        /// </summary>
        protected override void RunValidatedTransaction()
        {
            EditFilter.Name = NameTextEdit.Text;
            EditFilter.Group = GroupTextEdit.Text;
            EditFilter.SubGroup = SubGroupTextEdit.Text;
            EditFilter.Categories = CategoryTreeList.GetAllCheckedNodes()
                .Select(node => ((CategoryNode)CategoryTreeList.GetDataRecordByNode(node)).Category)
                .Where(category => category != null)
                .Select(category => (BuiltInCategory)category.Id.IntegerValue)
                .ToList();
        }

        /// <summary>
        /// The filter as the user left it.
        /// </summary>
        internal SelectionFilter Filter => EditFilter;

        /// <summary>
        /// The categories a filter may hold: those that are not internal, and the internal ones the
        /// designer allows.
        /// </summary>
        private static bool IsCategoryFiltered(Category category) =>
            category.CategoryType != CategoryType.Internal || AllowedInternalCategories.Contains((BuiltInCategory)category.Id.IntegerValue);

        private static bool IsCategoryAvailable(Category category) =>
            category.CategoryType == CategoryType.Model || category.CategoryType == CategoryType.Internal;

        private static IEnumerable<BuiltInCategory> AllowedAssemblyExpansionCategories { get; } =
            new[] { BuiltInCategory.OST_Assemblies, BuiltInCategory.OST_IOSModelGroups };

        private static string GetBuiltInCategoryName(BuiltInCategory category) => LabelUtils.GetLabelFor(category);

        /// <summary>
        /// Shows the filter's name, groups and categories.
        /// </summary>
        private void UpdateDesigner()
        {
            NameTextEdit.Text = EditFilter.Name;
            GroupTextEdit.Text = EditFilter.Group;
            SubGroupTextEdit.Text = EditFilter.SubGroup;
            CategoryTreeBuilder builder = new CategoryTreeBuilder
            {
                categories = new HashSet<ElementId>(EditFilter.Categories.Select(category => new ElementId(category)))
            };
            CategoryList.Clear();
            foreach (Category category in AvailableCategories)
            {
                CategoryList.Add(builder.CreateCategoryNode(category));
            }
            foreach (TreeListNode node in CategoryTreeList.AllNodes)
            {
                ConstantHolder077.SetChecked(node, ((CategoryNode)CategoryTreeList.GetDataRecordByNode(node)).IsSelected);
            }
        }

        private void SelectOperation(SelectionFilterOperation operation)
        {
            RulesTreeList.FocusedNode = operationViews.GetNode(operation);
        }

        private void OperandButton_Click(object sender, EventArgs e)
        {
            SelectedOperand = (SelectionFilterOperand)((Control)sender).Tag;
        }

        private void DuplicateButton_Click(object sender, EventArgs e)
        {
            SelectionFilterOperation focused = FocusedOperation;
            if (focused != null)
            {
                operationViews.Add(new SelectionFilterOperation(focused.Type, operationViews.Filter, focused.ParentId) { Operand = focused.Operand, IsEnabled = focused.IsEnabled });
            }
        }

        private void AddConditionButton_Click(object sender, EventArgs e) => AddNotOperator(FocusedOperation);

        private void CopyButtonItem_ItemClick(object sender, ItemClickEventArgs e) =>
            Clipboard.SetText(EditFilter.ToCustomSerializedString());

        private void ExportButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = EditFilter.Name })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    File.WriteAllText(dialog.FileName, EditFilter.ToCustomSerializedString());
                }
            }
        }

        private void ImportButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    EditFilter = SelectionFilter.FromCustomSerializedString(File.ReadAllText(dialog.FileName)) ?? EditFilter;
                    UpdateDesigner();
                }
            }
        }

        private void EditPowerShellScript_Click(object sender, EventArgs e)
        {
            // Opens the PowerShell options dialog and keeps nothing of it: SelectionFilter has no
            // PowerShell fields, and the first commit holds no code for them.
            using (Framework.Forms.PowerShellAdditionalContextDialog dialog = new Framework.Forms.PowerShellAdditionalContextDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        private sealed partial class DesignerHandlers
        {
            public SelectionFilterDesigner Designer;
            public bool allowEmpty;
            public Func<SelectionFilterOperation, bool> OperationPredicate;
        }

        /// <summary>
        /// The operations of the rule tree, over the list the tree shows.
        /// </summary>
        private sealed class OperationViews
        {
            private readonly TreeList treeList;
            private readonly BindableList<SelectionFilterOperation> operations;

            public OperationViews(TreeList treeList, BindableList<SelectionFilterOperation> operations, SelectionFilter filter)
            {
                this.treeList = treeList;
                this.operations = operations;
                Filter = filter;
            }

            public SelectionFilter Filter { get; }

            public void Add(SelectionFilterOperation operation)
            {
                Filter.Rules.Add(operation);
                operations.Add(operation);
            }

            public TreeListNode GetNode(SelectionFilterOperation operation) =>
                treeList.AllNodes.FirstOrDefault(node => treeList.GetDataRecordByNode(node) == operation);

            /// <summary>
            /// The children of the operation, and with recursive their children in turn.
            /// </summary>
            public IEnumerable<SelectionFilterOperation> GetOperations(SelectionFilterOperation parent, bool recursive)
            {
                foreach (SelectionFilterOperation child in operations.Where(operation => operation.ParentId == parent.Id).ToList())
                {
                    yield return child;
                    if (recursive)
                    {
                        foreach (SelectionFilterOperation descendant in GetOperations(child, true))
                        {
                            yield return descendant;
                        }
                    }
                }
            }
        }
    }
}
