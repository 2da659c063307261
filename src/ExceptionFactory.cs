using System;

namespace alleBex
{
    internal static class ExceptionFactory
    {
        internal static NotSupportedException CreateNotSupported() => new NotSupportedException();
        internal static InvalidOperationException Call(string message) => new InvalidOperationException(message);
        internal static NotSupportedException Create() => new NotSupportedException();
        internal static NotSupportedException Invoke() => new NotSupportedException();
    }
}
