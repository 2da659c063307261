/*
 * Declares a second ribbon command that supplies only its button text, tooltip, help name and
 * icon, and defines no Execute method in this class.
 */
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.Clearance;
using alleBex.Electrical.Revit.Clearance.Forms;
using alleBex.Revit;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ClearanceHelpCommand : CommandBase2
    {
        protected override string ButtonText => CommandResources.MoveProtectiveDeviceClearanceZonesIndividuallyButtonText();
        public override string ToolTip =>
            CommandResources.MoveProtectiveDeviceClearanceZonesIndividuallyTooltipText();
        public override string HelpUrl => CommandResources.MoveProtectiveDeviceClearanceZonesIndividuallyInternalName();
        /// <summary>
        /// Uses the same embedded icon resource name as ClearanceCommand, so both buttons show the
        /// same icon.
        /// </summary>
        public override Stream IconResource =>
            typeof(CommandBase2).Assembly.GetManifestResourceStream(CommandResources.ClearanceZonesIconResourceAssemblyName());
    }
}
