using System;

namespace alleBex
{
    internal static class Inequality
    {
        internal static bool Run(Type left, Type right) => left != right;
    }
}
