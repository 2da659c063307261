using System;

namespace alleBex
{
    internal static class SharedHolder0043
    {
        internal static string Invoke(object value) => Convert.ToString(value);
    }
}
