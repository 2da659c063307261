namespace alleBex
{
    internal static class SingletonHolder1029
    {
        internal static double Get(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.ModeledLength;
    }
}
