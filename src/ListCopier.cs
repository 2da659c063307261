using System.Collections.Generic;

namespace alleBex
{
    internal static class ListCopier
    {
        internal static List<T> Copy<T>(List<T> list) => new List<T>(list);
    }
}
