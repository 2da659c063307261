/*
 * Nested helpers of the selection filter designer form, each holding the few fields or the
 * designer reference a delegate needs. DesignerHandlers reacts to designer events and runs
 * validation checks against the designer's EditFilter, its selected operand and the allowEmpty
 * flag. CategoryTreeBuilder and OperationIndexer each keep a running counter that every call
 * advances, so the ids they hand out depend on the order of calls. The matcher classes select
 * items by comparing a parent ordinal with a target ordinal, and NodeCheckSetter applies one
 * stored check state to each tree node it is given.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

#nullable disable
namespace alleBex.Core.Revit.SelectionFilter.Forms
{
  internal sealed partial class SelectionFilterDesigner : ValidatableForm
  {
    private sealed partial class DesignerHandlers
    {
      internal void MatchOperandEntry(KeyValuePair<SelectionFilterOperand, string> entry)
      {
        bool isMatch = AmberHolder.AreEqual(DefaultInstanceHolder116.GetSelectedOperand(Designer), ViewCropCache.GetKey(ref entry));
      }

      internal void HandleRefresh(object sender, EventArgs e)
      {
        Designer.UpdateDesigner();
      }

      internal void BindButtonClick(SimpleButton button)
      {
        // Every button bound here shares the designer's single OperandButton_Click handler.
        SharedTag.AddClickHandler(button, new EventHandler(Designer.OperandButton_Click));
      }

      internal void HandleFormClosed(object sender, FormClosedEventArgs e)
      {
        // On close, the check edit's current state is written into the shared settings object as
        // HideUncheckedCategories.
        SlotHolder673.GetSettings().HideUncheckedCategories = StaticHolder475.IsChecked(Designer.HideUncheckedCategoriesCheckEdit);
      }

      internal bool ValidateAllowEmpty()
      {
        // The user is asked to confirm only when empty filters are allowed and the edit filter is
        // empty, and the answer becomes the result.
        if (allowEmpty)
        {
          if (PriceTable.IsEmpty(Designer.EditFilter))
          {
            return MessageDialog.Confirm(InstanceHolder010.GetMessage(), MessageIcons.Value);
          }
        }
        // In every other case a state constant fixes the outcome, which is true only when that
        // constant is nonzero.
        return StateCodes.GetConstant(120116) != 0;
      }

      internal bool HasSelectedCategories()
      {
        if (!allowEmpty)
        {
          // When empty filters are not allowed, this passes only if the edit filter holds at least
          // one category id.
          return InstanceHolder1099.GetCategoryIds(Designer.EditFilter).Any();
        }
        return StateCodes.GetConstant(120120) != 0;
      }

      internal bool HasMatchingOperations()
      {
        if (!allowEmpty)
        {
          // This passes when no operation in the filter's rule group uses the selected operand.
          // The predicate delegate is created on first use and cached in OperationPredicate.
          return Sequences.None<SelectionFilterOperation>(SelfInstanceHolder24.GetOperations(Holder1163.GetRuleGroup(Designer.EditFilter)), OperationPredicate ?? (OperationPredicate = new Func<SelectionFilterOperation, bool>(MatchesSelectedOperand)));
        }
        return StateCodes.GetConstant(120124) != 0;
      }

      internal bool MatchesSelectedOperand(SelectionFilterOperation operation)
      {
        // Operand equality is turned into 1 or 0 and compared with a state constant, so that
        // constant decides whether a match yields true or false.
        return (ObjectEqualityComparer.AreEqual(DefaultInstanceHolder116.GetSelectedOperand(Designer), StaticHolder028.GetOperand(operation)) ? 1 : 0) == StateCodes.GetConstant(120128);
      }

      internal bool IsEmptyAllowed()
      {
        // The flag is compared as 1 or 0 with a state constant, not returned directly.
        return (allowEmpty ? 1 : 0) == StateCodes.GetConstant(120132);
      }
    }

    internal sealed class CategoryTreeBuilder
    {
      public int categoryTreeId;
      public HashSet<ElementId> categories;

      internal CategoryNode CreateCategoryNode(Category category)
      {
        CategoryNode node = new CategoryNode(category);
        // The shared counter grows by a constant step before it is used. If categoryTreeId holds
        // 5, this node gets 5 plus the step, and the next node builds on that new value.
        int id = categoryTreeId + StateCodes.GetConstant(120136);
        categoryTreeId = id;
        SingletonHolder0515.SetId(node, id);
        // A new node starts checked only when its category's id is in the categories set.
        SentinelType19.SetChecked(node, SingletonHolder0828.Contains(categories, Holder0603.GetId(category)));
        return node;
      }
    }

    internal sealed class OperationSelection
    {
      public SelectionFilterDesigner Designer;
      public SelectionFilterOperation selected;

      internal void ApplySelection()
      {
        Designer.SelectOperation(selected);
      }
    }

    internal sealed class OperationMatcher2
    {
      public SelectionFilterOperation Operation;
      public Func<SelectionFilterOperation, bool> Predicate;

      internal bool IsOperation(SelectionFilterOperation candidate)
      {
        // Candidates are selected when their parent ordinal equals this Operation's ordinal.
        return SingletonHolder10913.GetParentOrdinal(candidate) == OperationOrdinalProvider.GetOrdinal(Operation);
      }
    }

    internal sealed class OperationIndexer
    {
      public int Id;

      internal IdChange<SelectionFilterOperation, int, int, int> CreateOperationTuple(SelectionFilterOperation operation)
      {
        int ordinal = OperationOrdinalProvider.GetOrdinal(operation);
        // Id advances by a constant step on each call, the same way as the category counter.
        int id = Id + StateCodes.GetConstant(120140);
        Id = id;
        // The tuple holds, in order, the operation, its ordinal, the newly assigned id and its
        // parent ordinal.
        return new IdChange<SelectionFilterOperation, int, int, int>(operation, ordinal, id, SingletonHolder10913.GetParentOrdinal(operation));
      }
    }

    internal sealed class TupleItemMatcher
    {
      public IdChange<SelectionFilterOperation, int, int, int> item;

      internal bool IsItem(IdChange<SelectionFilterOperation, int, int, int> candidate)
      {
        // Tuples are matched when their parent ordinal equals the ordinal stored in item.
        return TupleItemSelector.GetParentOrdinal(candidate) == InstanceHolder0317.GetOrdinal(item);
      }
    }

    internal sealed class NodeCheckSetter
    {
      public bool check;

      internal void ApplyCheck(TreeListNode node)
      {
        // Every node passed in receives the same check value, so one instance serves a whole walk
        // over the nodes.
        ConstantHolder077.SetChecked(node, check);
      }
    }
  }
}
