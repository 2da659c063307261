using System;

namespace alleBex
{
    internal static class ConstantHolder011
    {
        internal static ArgumentException CreateException(string message, string paramName) => new ArgumentException(message, paramName);
    }
}
