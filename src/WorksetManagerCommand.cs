/*
 * Opens the workset manager form for the active document, but only when the model is workshared;
 * otherwise it shows a message and fails. GetWorksets supplies the document's user-created
 * worksets from a workset collector.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Modules.Revit.alleBexAC.Properties;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class WorksetManagerCommand : CommandBase2
    {
        internal static string HelpLinkUrl { get; set; }

        protected override string ButtonText => "Worksets Manager";

        protected override string AvailabilityClassName => "Worksets Manager";

        protected override string TooltipText => "Manages the worksets of the current project based on alleBex configuration data.";

        public override System.IO.Stream IconResource => this.GetType().Assembly.GetManifestResourceStream(EmbeddedResources.WorksetManager_256x256);

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Document doc = commandData.Application.ActiveUIDocument.Document;
            // Worksets exist only in workshared models, so a non-workshared model is rejected
            // before any form opens.
            if (!doc.IsWorkshared)
            {
                // The message box uses the tooltip text as its caption.
                MessageBox.Show("The current model is not workshared. Operation cancelled.", this.TooltipText);
                return Result.Failed;
            }

            this.WithDevExpressLookAndFeel();
            WorksetManagerForm.ShowModal<WorksetManagerData>(doc);
            return Result.Succeeded;
        }

        internal static IEnumerable<Workset> GetWorksets(Document doc)
        {
            // OfKind(UserWorkset) leaves out every workset kind other than user worksets.
            return new FilteredWorksetCollector(doc).OfKind(WorksetKind.UserWorkset);
        }
    }
}
