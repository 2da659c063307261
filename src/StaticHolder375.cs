using System;

namespace alleBex
{
    internal static class StaticHolder375
    {
        internal static void Invoke(Action action) => action();
    }
}
