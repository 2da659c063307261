using System;

namespace alleBex
{
    internal static class SharedInstanceHolder25
    {
        internal static int Get(object value) => Convert.ToInt32(value);
    }
}
