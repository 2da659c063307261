using System;

namespace alleBex
{
    internal static class DisposableCast
    {
        internal static IDisposable AsDisposable(object value) => value as IDisposable;
    }
}
