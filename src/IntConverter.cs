using System;

namespace alleBex
{
    internal static class IntConverter
    {
        internal static int ToInt(object value) => Convert.ToInt32(value);
    }
}
