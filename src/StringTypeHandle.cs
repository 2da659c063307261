using System;

namespace alleBex
{
    internal static class StringTypeHandle
    {
        internal static RuntimeTypeHandle Handle() => typeof(string).TypeHandle;
    }
}
