using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class Tracing
    {
        internal static void Run() => RuntimeHelpers.EnsureSufficientExecutionStack();
    }
}
