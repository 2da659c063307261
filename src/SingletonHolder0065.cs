using System;

namespace alleBex
{
    internal static class SingletonHolder0065
    {
        internal static bool Invoke(IntPtr first, IntPtr second) => first == second;
    }
}
