using System;

namespace alleBex
{
    internal static class UnmatchedBranchFactory
    {
        internal static Exception Invoke() => new InvalidOperationException();
    }
}
