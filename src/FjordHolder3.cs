using System.Collections.Generic;

namespace alleBex
{
    internal static class FjordHolder3
    {
        internal static int Call<T>(ICollection<T> collection) => collection.Count;
    }
}
