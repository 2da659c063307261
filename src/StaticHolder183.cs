using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder183
    {
        internal static void Invoke<T>(List<T> list, Action<T> action) => list.ForEach(action);
    }
}
