/*
 * Implements a Revit command that has the user pick elements and then enter a point load for them
 * through a dialog. It then loads the saved point-load settings from the active document and
 * builds a status text from them. Finally, it shows the point loads from inside
 * ConnectorFilters.RunTransaction. The command returns Cancelled if selection, load entry or the
 * display step does not succeed.
 */
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.HangerPlacement.Forms;

namespace alleBex
{
    /// <summary>
    /// Manual mode means Revit opens no transaction itself, so document changes must go through the
    /// RunTransaction call below.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ToolCommand6 : CommandBase2
    {

        public static string HelpLinkUrl { get; set; }
        
        protected override string ButtonText => CommandStrings.Get();

        /// <summary>
        /// The command's name as the settings command's texts quote it.
        /// </summary>
        internal string ResourcePath => ButtonText;

        public override string Description
        {
            get
            {
                return DescriptionStrings.Get();
            }
        }
        public override Stream IconResource => ResourceLoader2.GetResourceStream(IconResourceNames.Get(), ResourceStrings.Get(180870));

        public override string ToolTip
        {
            get
            {
                return TooltipStrings.Get();
            }
        }

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            CommandState state = new CommandState();

            // The || short-circuits, so the point-load dialog only appears after a selection
            // succeeds, and failing either step cancels the command.
            if (!SelectionHelper.TrySelectElements(new ElementFilter2(), ActiveDocumentContext.SelectionChecks, revitParameterValuesAreRequired: true, DialogTitles.Get(), out IEnumerable<Element> elements2, null, applyDistinctElements: true, quitOnCanceledByUser: true) || !HangerPointLoadDialog.TryGetPointLoadElements(elements2, out state.SelectedElements, out state.PointLoad))
            {
                return Result.Cancelled;
            }
            
            state.Settings = JsonDeserializer.LoadSettings<EstimatePointLoadsSettingsData>(ActiveDocumentContext.Current);
            // When the loaded settings count as empty, a fixed resource string replaces the
            // settings summary.
            state.StatusMessage = SettingsValidator.IsEmpty(state.Settings) ? ResourceStrings.Get(180927) : SettingsSerializer.ToSummary(state.Settings);
           
            // If the delegate never sets this flag, the command falls through to Cancelled.
            state.IsSuccessful = false;
            
            ConnectorFilters.RunTransaction(ActiveDocumentContext.Current, TransactionName, delegate
            {
                state.IsSuccessful = HangerPointLoadDialog.ShowPointLoads(state.SelectedElements, state.PointLoad, state.Settings, state.StatusMessage, true, false);
            });

            if (!state.IsSuccessful)
            {
                return Result.Cancelled;
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Shared state is kept in a class instance so the transaction delegate can read the inputs
        /// and write IsSuccessful back for Execute to check.
        /// </summary>
        private sealed class CommandState
        {
            public Element[] SelectedElements;
            public EstimatePointLoadsSettingsData Settings;
            public string StatusMessage;
            public bool IsSuccessful;
            public double PointLoad;
        }
    }
}
