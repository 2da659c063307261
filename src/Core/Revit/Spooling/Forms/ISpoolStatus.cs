namespace alleBex.Core.Revit.Spooling.Forms
{
    internal interface ISpoolStatus
    {
        string Status { get; set; }
    }
}
