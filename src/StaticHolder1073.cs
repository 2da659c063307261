namespace alleBex
{
    internal static class StaticHolder1073
    {
        internal static int Invoke(int? value) => value.GetValueOrDefault();
        internal static int Invoke(ElementPropertiesBase.ExecutionLimits limits) => limits.TimeoutSeconds.GetValueOrDefault();
    }
}
