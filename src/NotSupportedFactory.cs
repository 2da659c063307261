using System;

namespace alleBex
{
    internal static class NotSupportedFactory
    {
        internal static NotSupportedException Invoke() => new NotSupportedException();
    }
}
