using System.Collections.ObjectModel;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// A read-only list that holds one item.
    /// </summary>
    internal sealed class SingleItemList<T> : ReadOnlyCollection<T>
    {
        public SingleItemList(T item)
            : base(new[] { item })
        {
        }
    }
}
