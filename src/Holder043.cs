using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class Holder043
    {
        internal static void Call() => RuntimeHelpers.EnsureSufficientExecutionStack();
    }
}
