using System;

namespace alleBex
{
    internal static class Glacier
    {
        internal static TimeSpan Invoke(int seconds) => TimeSpan.FromSeconds(seconds);
    }
}
