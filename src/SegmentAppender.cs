using System.Collections.Generic;

namespace alleBex
{
    internal static class SegmentAppender
    {
        internal static void Invoke<T, TItem>(List<T> list, TItem item) where TItem : T => list.Add(item);
    }
}
