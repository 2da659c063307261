using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class ListIterator
    {
        internal static void Invoke<T>(List<T> list, Action<T> action) => list.ForEach(action);
        internal static void ForEach<T>(List<T> list, Action<T> action) => list.ForEach(action);
    }
}
