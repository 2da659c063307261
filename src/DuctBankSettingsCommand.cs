/*
 * Revit external command that opens a duct bank settings window, built on a view model over the
 * running application, and takes its button label, tooltip, class name and icon from a message
 * catalog and resource loader.
 */
using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex;
using alleBex.Electrical.Revit.DuctBank;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.DB.Structure;


namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    
    internal sealed class DuctBankSettingsCommand : CommandBase2
    {
        /// <summary>
        /// The catalog key is the declaring class's name, read by reflection from this getter, so
        /// renaming the class changes which entry is looked up.
        /// </summary>
        protected override string ButtonText => MessageCatalog.GetItem(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

        public override string ToolTip => MessageCatalog.GetItem(303485);

        public override string ClassName => MessageCatalog.GetItem(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
        /// <summary>
        /// The icon stream is looked up by the runtime type name together with a catalog entry.
        /// </summary>
        public override Stream IconResource => ResourceLoader.GetResourceStream(GetType().Name, MessageCatalog.GetItem(303598));

        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            var result = DialogService.ShowCustomWindow<DuctBankConfigurationData>(new DuctBankSettingsViewModel(revit.Application));

            // The command reports success whatever the window returns.
            return Result.Succeeded;
        }
    }

    
}
