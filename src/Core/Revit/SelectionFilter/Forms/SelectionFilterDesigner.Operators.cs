/*
 * Helper members of the selection filter designer form that drive its rules tree and dialog state.
 * Operation records are created against the designer's current filter, keyed by the focused
 * record's Id, and handed to operationViews. The button handlers read the focused tree node
 * through FocusedOperation and either add an operation or delete that node. The other helpers pick
 * the category predicate, match the default action, attach label tooltips and check the parent
 * filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using alleBex.Core.Extensions;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal sealed partial class SelectionFilterDesigner : ValidatableForm
    {
        private bool IsCategoryVisible(Category category)
        {
            // A caller-supplied CategoryAllowed predicate takes precedence; DefaultCategoryFilter
            // applies only when it is null.
            Predicate<Category> predicate = CategoryAllowed ?? DefaultCategoryFilter;
            return predicate(category);
        }

        /// <summary>
        /// Matches by display text, comparing the entry's string value with the combo editor's
        /// current value text.
        /// </summary>
        private bool IsDefaultActionEntry(KeyValuePair<SelectionFilterAction, string> action) =>
            action.Value == DefaultActionComboEdit.EditValue.ToString();

        private void LayoutGroupLabel(BaseControl sender) =>
            ControlBindings.SetFormattedToolTip(sender, ToolTipSource, GroupLabelControl, Array.Empty<string>());
        private void LayoutSubGroupLabel(BaseControl sender) =>
            ControlBindings.SetFormattedToolTip(sender, ToolTipSource, SubGroupLabelControl, Array.Empty<string>());
        private void LayoutPrecisionLabel(BaseControl sender) =>
            ControlBindings.SetFormattedToolTip(sender, ToolTipSource, PrecisionLabelControl, Array.Empty<string>());

        private bool IsFilterValid()
        {
            // With a parent filter selected, the chosen filter is valid only if it equals the
            // parent's selection; with no parent, any choice passes.
            if (!ParentFilterEdit.IsEmpty())
            {
                return Equals(FilterEdit.GetSelectedValue<SelectionFilter>(), ParentFilterEdit.GetSelectedValue<SelectionFilter>());
            }

            return true;
        }

        /// <summary>
        /// Maps true to Always and false to Never.
        /// </summary>
        internal static BarItemVisibility GetBarItemVisibility(bool visible) => 
            visible ? BarItemVisibility.Always : BarItemVisibility.Never;

        private void AddOperationNodes(SelectionFilterOperation filter)
        {
            int num = 0;
            // OrderBy on a bool puts disabled operations first and keeps their relative order; for
            // enabled A, disabled B and enabled C, the indexes become B=0, A=1, C=2.
            foreach (SelectionFilterOperation item in operationViews.GetOperations(filter, true).OrderBy((SelectionFilterOperation item) => item.IsEnabled))
            {
                RulesTreeList.SetNodeIndex(operationViews.GetNode(item), num++);
            }
        }

        private void AddAndOperator(SelectionFilterOperation item)
        {
            // Reads item.Id, so item must be non-null.
            operationViews.Add(new SelectionFilterOperation(SelectionFilterOperationType.And, operationViews.Filter, item.Id));
        }

        private void AddOrOperator(SelectionFilterOperation item)
        {
            operationViews.Add(new SelectionFilterOperation(SelectionFilterOperationType.Or, operationViews.Filter, item.Id));
        }

        private void AddNotOperator(SelectionFilterOperation item)
        {
            operationViews.Add(new SelectionFilterOperation(SelectionFilterOperationType.Not, operationViews.Filter, item.Id));
        }

        /// <summary>
        /// Yields null when the focused record is not a SelectionFilterOperation.
        /// </summary>
        private SelectionFilterOperation FocusedOperation =>
            RulesTreeList.GetDataRecordByNode(RulesTreeList.FocusedNode) as SelectionFilterOperation;

        /// <summary>
        /// The plain add button inserts an Or operation; And has its own button.
        /// </summary>
        private void AddFilterButton_Click(object sender, EventArgs e) => AddOrOperator(FocusedOperation);

        private void AddFilterAndButton_Click(object sender, EventArgs e) => AddAndOperator(FocusedOperation);

        private void DeleteButton_Click(object sender, EventArgs e) => RulesTreeList.DeleteNode(RulesTreeList.FocusedNode);

        /// <summary>
        /// Keeps the script editor's enabled state in step with the check box.
        /// </summary>
        private void EnablePowerShellCheckEdit_CheckedChanged(object sender, EventArgs e) =>
            EditPowerShellScript.Enabled = EnablePowerShellCheckEdit.Checked;
    }
}
