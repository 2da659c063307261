using System;

namespace alleBex
{
    internal static class SpoolDialogTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(CommandAvailability).TypeHandle;
    }
}
