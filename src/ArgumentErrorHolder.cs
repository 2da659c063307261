using System;

namespace alleBex
{
    internal static class ArgumentErrorHolder
    {
        internal static ArgumentException Invoke(string message) => new ArgumentException(message);
    }
}
