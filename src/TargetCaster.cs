namespace alleBex
{
    internal static class TargetCaster
    {
        internal static string AsTarget(object value) => value as string;
    }
}
