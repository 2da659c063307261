using System;

namespace alleBex
{
    internal static class SheetHolder062
    {
        internal static void Invoke(Action<Exception> action, Exception error) => action(error);
        internal static void Call(Action<Exception> action, Exception error) => action(error);
    }
}
