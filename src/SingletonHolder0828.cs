using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0828
    {
        internal static bool Invoke<T>(HashSet<T> set, T item) => set.Contains(item);
        internal static bool Matches<T>(HashSet<T> set, T item) => set.Contains(item);
        internal static bool Contains<T>(HashSet<T> set, T item) => set.Contains(item);
    }
}
