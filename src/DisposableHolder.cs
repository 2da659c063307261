using System;

namespace alleBex
{
    internal static class DisposableHolder
    {
        internal static readonly IDisposable Disposable = null;
    }
}
