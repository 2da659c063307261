using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class HashCombiner
    {
        internal static int Invoke(EqualityComparer<Type> comparer, Type type) => comparer.GetHashCode(type);
    }
}
