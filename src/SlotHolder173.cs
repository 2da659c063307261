using System;

namespace alleBex
{
    internal static class SlotHolder173
    {
        internal static bool Differs(Action first, Action second) => first != second;
    }
}
