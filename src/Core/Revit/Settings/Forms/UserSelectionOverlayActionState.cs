namespace alleBex.Core.Revit.Settings.Forms
{
    internal enum UserSelectionOverlayActionState
    {
        NA,
        WaitingForAction,
        Selecting,
        OK,
        Cancelled
    }
}
