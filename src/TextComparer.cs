using System;

namespace alleBex
{
    internal static class TextComparer
    {
        internal static bool Call(string text, string other) => string.Equals(text, other);
    }
}
