namespace alleBex
{
    internal static class SelfHolder0263
    {
        internal static string Invoke(CableRun run) => run.System;
    }
}
