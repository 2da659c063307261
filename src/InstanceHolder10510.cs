using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder10510
    {
        internal static void Clear<T>(ICollection<T> items) => items.Clear();
    }
}
