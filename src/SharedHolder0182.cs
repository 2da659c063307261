using System;

namespace alleBex
{
    internal static class SharedHolder0182
    {
        internal static char Invoke(int value) => Convert.ToChar(value);
    }
}
