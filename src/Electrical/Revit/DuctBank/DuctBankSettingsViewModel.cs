using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.Electrical.Revit.DuctBank
{
    /// <summary>
    /// What the duct bank settings window works on: the active document of the application.
    /// </summary>
    internal sealed class DuctBankSettingsViewModel
    {
        internal DuctBankSettingsViewModel(UIApplication application)
        {
            Application = application;
        }

        internal UIApplication Application { get; }

        internal Document Document => Application.ActiveUIDocument.Document;
    }
}
