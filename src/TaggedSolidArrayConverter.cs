using System.Collections.Generic;

namespace alleBex
{
    internal static class TaggedSolidArrayConverter
    {
        internal static T[] Invoke<T>(List<T> list) => list.ToArray();
    }
}
