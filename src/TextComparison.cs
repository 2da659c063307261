using System;

namespace alleBex
{
    internal static class TextComparison
    {
        internal static bool Invoke(string text, string value, StringComparison comparison) => text.EndsWith(value, comparison);
    }
}
