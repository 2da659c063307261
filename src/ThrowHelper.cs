using System;

namespace alleBex
{
    internal static class ThrowHelper
    {
        internal static Exception Create(string message) => new InvalidOperationException(message);
        internal static Exception Invoke(string message) => new InvalidOperationException(message);
    }
}
