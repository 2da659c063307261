using System;

namespace alleBex
{
    internal static class Tuner
    {
        internal static int Invoke(object value) => Convert.ToInt32(value);
    }
}
