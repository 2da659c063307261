using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The ribbon slots ToolCommand1 to ToolCommand53, pressed on a model holding one conduit.</summary>
    public class ToolCommandTests
    {
        private static Result Press(int slot, ExternalCommandData data)
        {
            var command = (IExternalCommand)System.Activator.CreateInstance(typeof(CommandBase2).Assembly.GetType("alleBex.ToolCommand" + slot), true);
            string message = null;
            return command.Execute(data, ref message, new ElementSet());
        }

        /// <summary>Slots without code of their own, the spooling slot that keeps every element, and the point load slot that only reads its settings.</summary>
        public static IEnumerable<object[]> SlotsThatChangeNothing =>
            new[] { 1, 2, 3, 5, 7, 9, 10 }.Concat(Enumerable.Range(12, 14)).Concat(Enumerable.Range(28, 19)).Concat(new[] { 50, 51, 53 })
                .Select(slot => new object[] { slot });

        [Theory]
        [MemberData(nameof(SlotsThatChangeNothing))]
        public void Slots_that_change_nothing_succeed_and_leave_the_model_as_it_was(int slot)
        {
            var (data, document, _) = CommandTests.OpenModel();
            int count = document.Elements.Count();

            Assert.Equal(Result.Succeeded, Press(slot, data));
            Assert.Equal(count, document.Elements.Count());
            Assert.Empty(document.ProjectInformation.Entities);
            Assert.Empty(data.Application.PostedCommands);
        }

        [Fact]
        public void Wall_route_slot_cancelled_at_the_destination_pick_routes_no_conduit()
        {
            var (data, document, conduit) = CommandTests.OpenModel();
            int count = document.Elements.Count();
            Selection.Picks.Enqueue(conduit.Id);

            Assert.Equal(Result.Cancelled, Press(11, data));
            Assert.Empty(Selection.Picks);
            Assert.Equal(count, document.Elements.Count());
        }
    }
}
