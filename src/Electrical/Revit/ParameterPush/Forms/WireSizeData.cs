namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    internal sealed class WireSizeData
    {
    }
}
