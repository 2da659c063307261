/*
 * Revit command that, once the setup dialog returns OK, repeatedly asks the user for a face and 2D
 * elements and passes the picks, points and plane to an offset routine that uses a builder created
 * once. After each pass it turns off temporary hide/isolate on the active view inside a
 * transaction and reloads the configuration, so changes saved during the pass apply to the next
 * one. The loop stops when picking returns null, when the offset routine returns false, or when
 * the configuration's repeat flag is off.
 */
using System.IO;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

using alleBex.Core.Revit.Tools;

using alleBex.Core.Revit.QuickTools;
using static alleBex.Core.Revit.QuickTools.Utilities;
using static alleBex.Core.Utils.ElectricalUtilities;
using DialogResult = System.Windows.Forms.DialogResult;


namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed partial class OffsetCommand : CommandBase
    {
        private View view;

        internal static string HelpLinkUrl { get; set; }

        private View View
        {
            get => view;
            set => view = value;
        }

        protected override string ButtonText { get; } = nameof(OffsetCommand);
        public override string Description { get; } = "Offset";
        protected override string LongDescription { get; } = Properties.Resources.Offset + ": ";
        protected override bool RequiresActiveView { get; } = true;
        public override string CategoryName { get; } = "ff1e0934-eaa5-4c2b-9e53-0158eec87202";
        public override Stream IconResource => ResourceLoader2.GetEmbeddedResourceStream(IconResourceNames.GetAssembly(), "Assets.Offset.png");

        protected override Result Execute(ExternalCommandData data, ref string message, ElementSet set)
        {
            UIDocument uiDocument = data.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            View = uiDocument.ActiveView;
            if (JsonDeserializer.ShowSetupFirst<OffsetConfigurationData>(document) != DialogResult.OK)
                return Result.Cancelled;

            var config = JsonDeserializer.LoadConfigurationData<OffsetConfigurationData>(document);
            int i = 1;
            // The builder is created once, before the loop, from the configuration as first
            // loaded, so reloading the configuration later does not rebuild it.
            OffsetElbowBuilder form = new OffsetElbowBuilder(document, this.View, TryGetRoutingPreferencesHerarchy(config));
            bool repeat;
            do
            {
                // The counter is incremented inside the format call, so the first pass logs 2 and
                // the second logs 3.
                LogManager.GetLogger().Trace(string.Format(ResourceStrings.GetString(48878), "running...", i += 1));
                Element[] picks = PickFaceAndSelect2dElements(uiDocument, out XYZ start, out XYZ end, out Plane normal);
                // A null result ends the loop, but the view's temporary mode is still reset first.
                if (picks == null)
                {
                    repeat = false;
                    RunInTransaction();
                }
                else
                {
                    ConnectorFilters.ClearSelection(uiDocument.Selection);
                    repeat = RunOffsetForm2(document, config, picks, form, start, end, normal);
                    RunInTransaction();
                    // refresh locally saved data
                    config = JsonDeserializer.LoadConfigurationData<OffsetConfigurationData>(document);
                }
            }
            while (config.RepeatCommand & repeat);

            return Result.Succeeded;

            void RunInTransaction()
            {
                document.RunInTransaction("Regenerate", () =>
                    View.DisableTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate));
            }
        }

        /// <summary>
        /// Both bounds are inclusive. For example, 0.01 passes and 0.009 fails.
        /// </summary>
        internal static bool IsValidOffset(double value)
        {
            return value >= 0.01D && value <= 10000000.0D;
        }
    }
}
