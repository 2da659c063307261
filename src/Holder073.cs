using System;

namespace alleBex
{
    internal static class Holder073
    {
        internal static ArgumentException Create(string message) => new ArgumentException(message);
    }
}
