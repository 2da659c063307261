using System;

namespace alleBex
{
    internal static class OpenGenericTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetOpenGenericTypeHandle() => typeof(IConfigurableForm<>).TypeHandle;
    }
}
