using System.Collections.Generic;

namespace alleBex
{
    internal static class AmberHolder
    {
        internal static bool AreEqual<T>(T first, T second) => EqualityComparer<T>.Default.Equals(first, second);
    }
}
