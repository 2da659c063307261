namespace alleBex
{
    internal static class Tag87
    {
        internal static double Get(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.OrderLength;
    }
}
