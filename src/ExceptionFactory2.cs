using System;

namespace alleBex
{
    internal static class ExceptionFactory2
    {
        internal static ArgumentException Create(string message) => new ArgumentException(message);
    }
}
