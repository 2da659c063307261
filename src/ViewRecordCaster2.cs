namespace alleBex
{
    internal static class ViewRecordCaster2
    {
        internal static IDialogSettings AsViewRecord(Core.Revit.ValidatableForm form) => form as IDialogSettings;
    }
}
