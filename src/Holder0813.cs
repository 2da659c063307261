using System;

namespace alleBex
{
    internal static class Holder0813
    {
        internal static InvalidOperationException Get(string message) => new InvalidOperationException(message);
    }
}
