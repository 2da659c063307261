using System;

namespace alleBex
{
    internal static class ActionHolder
    {
        internal static readonly Action ActionValue = null;
    }
}
