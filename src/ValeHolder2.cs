using System;

namespace alleBex
{
    internal static class ValeHolder2
    {
        internal static bool Invoke(Type type, Type other) => type.IsAssignableFrom(other);
    }
}
