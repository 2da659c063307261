using System;

namespace alleBex
{
    internal static class TypeArrayFactory
    {
        internal static Type[] CreateArray(int length) => new Type[length];
    }
}
