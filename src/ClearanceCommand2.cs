using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.Clearance;
using System;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for this command, so any model change must run
    /// inside a transaction that the called helpers open.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ClearanceCommand2 : CommandBase2
    {
        #region Members

        /// <summary>
        /// The button text of command
        /// </summary>
        protected override string ButtonText => InstanceHolder394.GetValue();

        /// <summary>
        /// The button tooltip of command
        /// </summary>
        public override string ToolTip => StaticHolder025.GetValue();

        /// <summary>
        /// The button icon of command
        /// </summary>
        public override System.IO.Stream IconResource => ResourceLoader2.GetManifestStream(IconResourceNames.GetValue(), $"EV.24.Shaft Clearance");

        /// <summary>
        /// The long description of command
        /// </summary>
        protected override string LongDescription => "Clearance";

        #endregion

        #region Operations

        /// <inheritdoc />
        protected override Result Execute(ExternalCommandData commandData,
            ref string message, ElementSet elements)
        {
            //  Get a reference for the Application & Document object
            UIApplication uiApp = commandData.Application;
            UIDocument uiDoc = uiApp.ActiveUIDocument;
            Document doc = uiDoc.Document;

            // Bypassing electrical fixtures
            Predicate<Element>[] filters =
            {
                e => !(e is FamilyInstance element
                       && element.Category.Id.IntegerValue == (int)BuiltInCategory.OST_ElectricalFixtures)
            };

            // The filter rejects only family instances in the Electrical Fixtures category; every
            // other element can be picked. If picking does not succeed, the command returns
            // Cancelled.
            if (!SelectionHelper.PickElements(new ElementFilter2(filters), uiDoc, true, StaticHolder0436.GetValue(),
                out var elementSelected, null, true, true))
                return Result.Cancelled;

            // Only the first picked element is used; any further picks are ignored.
            DirectShape ds = elementSelected.First() as DirectShape;
            if (ds == null)
                return Result.Cancelled;
            ClearanceSettings settings = ds.ClearanceSettings();

            // These settings are changed before matching so that MatchShaft receives shaft
            // placement with shaft continuity.
            settings.PlacementMode = PlacementModes.Case3;
            settings.ContinuityOption = ContinuityOptions.Shaft;

            /// Getting the clearances lists
            var clearancesLists = ConnectorFilters.GetElements(CoralBeacon.Invoke(ClearanceHelper.GetClearanceSource(ds)), doc)
                .Select(_ => Sequences.YieldSingle(_));

            /// Match the proposals to clearance shaft lists
            ClearanceHelper.MatchShaft(doc, clearancesLists, Sequences.YieldSingle(ds), settings);

            // Succeeded is returned whatever MatchShaft matched.
            return Result.Succeeded;
        }

        #endregion
    }
}
