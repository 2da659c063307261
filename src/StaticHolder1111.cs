namespace alleBex
{
    internal static class StaticHolder1111
    {
        internal static Electrical.Revit.ParameterPush.Forms.SelectRun Get() => new Electrical.Revit.ParameterPush.Forms.SelectRun();
    }
}
