namespace alleBex.Core.Revit.UI
{
    public class SuppressibleDialogMessage
    {
    }
}
