namespace alleBex.Core.Revit.UI.Forms
{
    public enum ProgressDialogState
    {
        Finished,
        Cancelled,
        Failed
    }
}
