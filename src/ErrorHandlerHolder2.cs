using System;

namespace alleBex
{
    internal static class ErrorHandlerHolder2
    {
        internal static readonly Action<Exception> ErrorHandler = exception => new Logger().LogError(exception);
    }
}
