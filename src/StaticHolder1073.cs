namespace alleBex
{
    internal static class StaticHolder1073
    {
        internal static int Invoke(int? value) => value.GetValueOrDefault();
        internal static int Invoke(alleBex.Core.Revit.Framework.ExecutionLimitsData limits) => limits.TimeoutSeconds.GetValueOrDefault();
    }
}
