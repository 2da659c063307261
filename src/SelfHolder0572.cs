using System;

namespace alleBex
{
    internal static class SelfHolder0572
    {
        internal static int Invoke(ref TimeSpan timeout) => (int)timeout.TotalSeconds;
    }
}
