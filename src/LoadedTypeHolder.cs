using System;

namespace alleBex
{
    internal static class LoadedTypeHolder
    {
        internal static readonly Type LoadedType = null;
    }
}
