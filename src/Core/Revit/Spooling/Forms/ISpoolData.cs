namespace alleBex.Core.Revit.Spooling.Forms
{
    internal interface ISpoolData
    {
    }
}
