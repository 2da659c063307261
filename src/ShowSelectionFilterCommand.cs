/*
 * Defines a Revit external command that opens the selection filter dock pane, and supplies its
 * button text, tooltip, description and embedded icon to the base command class.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using alleBex.Core;
using alleBex.Core.Revit;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.UI;
using System.IO;
using System.Reflection;

namespace alleBex
{
    /// <summary>
    /// With manual transaction mode Revit opens no transaction for this command, so any model
    /// change must start its own.
    /// </summary>
    [Regeneration(RegenerationOption.Manual),
    Transaction(TransactionMode.Manual)]
    internal sealed class ShowSelectionFilterCommand:
        CommandBase2
    {

        public ShowSelectionFilterCommand()
        {

        }
        protected override string ButtonText
            => "Selection Filter";

        public override string ToolTip
            => "CommandSelectionFilter";

        internal static string HelpLinkUrl { get; set; }

        public override string Description
            => "https://help.example/wiki";

        /// <summary>
        /// The stream is null when no embedded resource matches this exact name.
        /// </summary>
        public override Stream IconResource
            => Assembly.GetExecutingAssembly().GetManifestResourceStream("EvveNo.ico");

        /// <summary>
        /// The command is offered in every context.
        /// </summary>
        protected override bool IsAvailable
            => true;

        /// <summary>
        /// The helper's Result is returned to Revit unchanged.
        /// </summary>
        protected override Result Execute(ExternalCommandData commandData,
        ref string message, ElementSet elementSet)
            => DockPaneHelper.ShowDockPane<SelectionFilterDockPane>();
    }
}
