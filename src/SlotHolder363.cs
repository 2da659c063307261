namespace alleBex
{
    internal static class SlotHolder363
    {
        internal static int Get(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.ParallelQuantity;
        internal static int Invoke(Electrical.Revit.ParameterPush.ParameterPushRunData run) => run.ParallelQuantity;
    }
}
