using System;

namespace alleBex
{
    internal static class SelfInstanceHolder132
    {
        internal static Type[] Invoke(Type type) => type.GetInterfaces();
    }
}
