using System;

namespace alleBex
{
    [Flags]
    internal enum OptionFlags
    {
    }
}
