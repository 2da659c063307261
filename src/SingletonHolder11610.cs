using System;

namespace alleBex
{
    internal static class SingletonHolder11610
    {
        internal static object Invoke(object value, Type type) => Convert.ChangeType(value, type);
    }
}
