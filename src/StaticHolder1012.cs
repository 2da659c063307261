using System;

namespace alleBex
{
    internal static class StaticHolder1012
    {
        internal static object Invoke(object value, Type type) => Convert.ChangeType(value, type);
    }
}
