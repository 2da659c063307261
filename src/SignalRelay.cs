using System;

namespace alleBex
{
    internal static class SignalRelay
    {
        internal static bool Invoke(Type type) => type.IsGenericType;
    }
}
