using System;

namespace alleBex
{
    internal static class EnumItemsProvider
    {
        internal static T[] GetValues<T>() => (T[])Enum.GetValues(typeof(T));
    }
}
