/*
 * Opens a modal macro-execution form for the active Revit document and supplies static helpers
 * that list and look up macros. Execute applies the DevExpress look and feel, then shows the form
 * typed on MacroExecutionData. GetMacroModules chooses the macro manager for the requested source
 * and keeps only modules at the matching level. GetMacroNames and FindMacro both build on it and
 * identify each macro by a "Module.Macro" string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Macros;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Modules.Revit.alleBexAC.Properties;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class MacroExecutionCommand : CommandBase2
    {
        internal static string HelpLinkUrl { get; set; }

        protected override string ButtonText => "Macro Execution Manager";

        protected override string AvailabilityClassName => "Macro Execution Manager";

        protected override string TooltipText => "Manages the execution of macros based on alleBex configuration data.";

        public override System.IO.Stream IconResource => this.GetType().Assembly.GetManifestResourceStream(EmbeddedResources.MacroExecutionManager_256x256);

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            this.WithDevExpressLookAndFeel();

            // The command reports Succeeded whatever result the dialog closes with.
            DialogResult dialogResult = MacroExecutionManagerForm.ShowModal<MacroExecutionData>(commandData.Application.ActiveUIDocument.Document);
            return Result.Succeeded;
        }

        private static IEnumerable<MacroModule> GetMacroModules(ParameterSyncDataRule.MacroSources macroSource, Document doc)
        {
            // Application sources map to application-level macros; every other source maps to
            // document-level macros.
            MacroLevel desiredLevel = macroSource == ParameterSyncDataRule.MacroSources.Application ? MacroLevel.Application : MacroLevel.Document;

            // The Where keeps only modules whose level equals desiredLevel, so each source yields
            // modules of a single level.
            IEnumerable<MacroModule> macroModules = macroSource == ParameterSyncDataRule.MacroSources.Application ? MacroManager.GetMacroManager(doc.Application) : MacroManager.GetMacroManager(doc);
            return macroModules.Where(module => module.GetMacroLevel() == desiredLevel);
        }

        internal static IEnumerable<string> GetMacroNames(ParameterSyncDataRule.MacroSources macroSource, Document doc)
        {
            // A module with no macros contributes no names, and a source with no matching modules
            // gives an empty sequence.
            IEnumerable<string> macroInfos = GetMacroModules(macroSource, doc)
                .SelectMany(module => module.Select(m => module.Name + "." + m.Name));

            // The names are sorted with the default string comparer, so "Alpha.Run" comes before
            // "Beta.Init".
            return macroInfos.OrderBy(x => x);
        }

        /// <summary>
        /// Finds the macro by its "Module.Macro" name among the source's modules, or null.
        /// </summary>
        internal static Macro FindMacro(ParameterSyncDataRule.MacroSources macroSource, Document doc, string macroName)
        {
            // The name comparison is exact and case-sensitive. If two modules produce the same
            // "Module.Macro" string, the first one in the manager's enumeration order is returned.
            return GetMacroModules(macroSource, doc)
                .SelectMany(module => module.Where(m => module.Name + "." + m.Name == macroName))
                .FirstOrDefault();
        }
    }
}
