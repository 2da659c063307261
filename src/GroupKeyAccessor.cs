using System.Linq;

namespace alleBex
{
    internal static class GroupKeyAccessor
    {
        internal static TKey Get<TKey, TElement>(IGrouping<TKey, TElement> group) => group.Key;
    }
}
