using System;

namespace alleBex
{
    internal static class LarchHolder
    {
        internal static InvalidOperationException Create(string message) => new InvalidOperationException(message);
    }
}
