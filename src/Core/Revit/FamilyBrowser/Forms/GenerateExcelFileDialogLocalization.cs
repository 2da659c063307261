namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    /// <summary>
    /// Stands for the command that the Excel file dialog is shown for, so the dialog takes its
    /// title and appearance from it.
    /// </summary>
    internal sealed class GenerateExcelFileDialogLocalization : CommandBase2
    {
    }
}
