using System.Collections.Generic;

namespace alleBex
{
    internal static class CursorHolder
    {
        internal static void Clear(List<WireSegment> segments) => segments.Clear();
    }
}
