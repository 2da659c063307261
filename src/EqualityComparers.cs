using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class EqualityComparers
    {
        internal static EqualityComparer<Type> Run() => EqualityComparer<Type>.Default;
    }
}
