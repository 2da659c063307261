using System;

namespace alleBex
{
    internal static class TypeTokens
    {
        internal static RuntimeTypeHandle ElementPointToken() => typeof(ElementPoint).TypeHandle;
    }
}
