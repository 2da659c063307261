using System;

namespace alleBex
{
    internal static class SharedInstanceHolder121
    {
        internal static object Get(Type type) => Activator.CreateInstance(type);
    }
}
