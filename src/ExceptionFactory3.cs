using System;

namespace alleBex
{
    internal static class ExceptionFactory3
    {
        internal static InvalidOperationException Create(string message) => new InvalidOperationException(message);
    }
}
