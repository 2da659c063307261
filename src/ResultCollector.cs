using System.Collections.Generic;

namespace alleBex
{
    internal static class ResultCollector
    {
        internal static void Add(List<WireSegment> results, WireSegment segment) => results.Add(segment);
    }
}
