namespace alleBex
{
    internal static class SingletonHolder064
    {
        internal static Electrical.Revit.ParameterPush.Forms.OverwriteRun Get() => new Electrical.Revit.ParameterPush.Forms.OverwriteRun();
    }
}
