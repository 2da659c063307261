using System;

namespace alleBex
{
    internal static class ExceptionDetails
    {
        internal static string Invoke(Exception exception) => exception.Message;
        internal static string GetMessage(Exception exception) => exception.Message;
        internal static string Call(Exception exception) => exception.Message;
    }
}
