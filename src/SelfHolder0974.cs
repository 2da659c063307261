using System;

namespace alleBex
{
    internal static class SelfHolder0974
    {
        internal static bool Call(Type first, Type second) => first == second;
    }
}
