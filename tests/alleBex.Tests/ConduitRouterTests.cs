using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Xunit;

namespace alleBex.Tests
{
    public class ConduitRouterTests
    {
        /// <summary>
        /// The router takes the start connectors from the first pick and reads them through
        /// ConnectorFilters, whose static constructor meets repeated hidden keys: the job stops there,
        /// before the end pick and before the model changes.
        /// </summary>
        [Fact]
        public void ConduitRouter_takes_the_start_pick_and_stops_at_the_hidden_connector_tables_leaving_the_model_as_it_was()
        {
            var (data, document, _) = CommandTests.OpenModel();
            var type = (ConduitType)document.GetElement(document.Elements.OfType<Conduit>().First().GetTypeId());
            type.Elbow = document.AddElement(new FamilySymbol());
            var start = Conduit.Create(document, type.Id, new XYZ(10, 0, 10), new XYZ(0, 0, 10), ElementId.InvalidElementId);
            var end = Conduit.Create(document, type.Id, new XYZ(20, 10, 10), new XYZ(20, 20, 10), ElementId.InvalidElementId);
            int count = document.Elements.Count();
            Selection.Picks.Clear();
            Selection.Picks.Enqueue(start.Id);
            Selection.Picks.Enqueue(end.Id);
            string message = null;

            var stop = Assert.Throws<TypeInitializationException>(() => ((IExternalCommand)new ConduitRouter()).Execute(data, ref message, new ElementSet()));

            Assert.Equal(typeof(ConnectorFilters).FullName, stop.TypeName);
            Assert.Equal(end.Id, Assert.Single(Selection.Picks));
            Assert.Equal(count, document.Elements.Count());
            Selection.Picks.Clear();
        }
    }
}
