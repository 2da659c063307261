using System;
using System.Runtime.ExceptionServices;

namespace alleBex
{
    internal static class CapturedExceptionHolder
    {
        internal static ExceptionDispatchInfo CapturedException => ExceptionDispatchInfo.Capture(new ObjectDisposedException(nameof(BufferedEnumerable<object>)));
    }
}
