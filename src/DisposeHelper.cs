using System;

namespace alleBex
{
    internal static class DisposeHelper
    {
        internal static void DisposeObject(IDisposable disposable) => disposable.Dispose();
        internal static void Invoke(IDisposable disposable) => disposable.Dispose();
        internal static void Dispose(IDisposable disposable) => disposable.Dispose();
    }
}
