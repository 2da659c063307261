using System;

namespace alleBex
{
    internal static class ExceptionDetails
    {
        internal static string Invoke(Exception exception) => exception.Message;
        internal static string GetMessage(this Exception exception) => exception.Message;
        internal static string Call(Exception exception) => exception.Message;
        internal static string ec843db10215560ed680d2d50c030093fc0(Exception exception) => exception.Message;
    }
}
