using System;

namespace alleBex
{
    internal static class InstanceHolder1012
    {
        internal static object ChangeType(object value, Type type) => Convert.ChangeType(value, type);
    }
}
