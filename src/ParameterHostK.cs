namespace alleBex
{
    internal static class ParameterHostK
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.CenterCalc;
    }
}
