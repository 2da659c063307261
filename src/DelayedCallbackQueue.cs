using System;

namespace alleBex
{
    internal static class DelayedCallbackQueue
    {
        internal static string[] Invoke(string text, char[] separators, StringSplitOptions options) => text.Split(separators, options);
        internal static string[] Call(string text, char[] separators, StringSplitOptions options) => text.Split(separators, options);
    }
}
