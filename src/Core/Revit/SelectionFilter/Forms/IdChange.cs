using System;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    /// <summary>
    /// An item with its ordinal, its id and the ordinal of its parent.
    /// </summary>
    internal sealed class IdChange<TItem, TOrdinal, TId, TParent> : Tuple<TItem, TOrdinal, TId, TParent>
    {
        public IdChange(TItem item, TOrdinal ordinal, TId id, TParent parentOrdinal)
            : base(item, ordinal, id, parentOrdinal)
        {
        }
    }
}
