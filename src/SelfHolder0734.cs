using System;

namespace alleBex
{
    internal static class SelfHolder0734
    {
        internal static Type[] Invoke(Type type) => type.GetGenericArguments();
    }
}
