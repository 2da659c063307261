using System;

namespace alleBex
{
    internal static class SingletonHolder853
    {
        internal static int Call(int first, int second) => Math.Max(first, second);
        internal static int Invoke(int first, int second) => Math.Max(first, second);
    }
}
