using System;

namespace alleBex
{
    internal static class TextLayoutCache
    {
        internal static int Limit(int count, int maximum) => Math.Min(count, maximum);
    }
}
