using System;

namespace alleBex
{
    internal static class TextConverter
    {
        internal static string ToText(object value) => Convert.ToString(value);
    }
}
