using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Core.Revit.Renumber;
using Xunit;
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

namespace alleBex.Tests
{
    /// <summary>The renumbering that the auto renumbering runs, on a small stand-in model with a stored rule.</summary>
    public class RenumberTests
    {
        /// <summary>A model of two conduits and a cable tray, each with an empty Number parameter, and a stored rule that numbers the conduits P-1-S, P-2-S, ….</summary>
        private static (Document Document, Element[] Elements) OpenModel(bool ignoreNumbered)
        {
            var (_, document, conduit) = CommandTests.OpenModel();
            var tray = CableTray.Create(document, document.AddElement(new CableTrayType()).Id, XYZ.Zero, new XYZ(0, 10, 0), ElementId.InvalidElementId);
            var second = Conduit.Create(document, conduit.GetTypeId(), XYZ.Zero, new XYZ(0, 0, 10), ElementId.InvalidElementId);
            var elements = new Element[] { conduit, tray, second };
            foreach (var element in elements)
                element.AddParameter("Number", StorageType.String);
            var rule = new RenumberConfigurationRulesData
            {
                Name = "Conduits",
                SelectionFilter = new SelectionFilter { TypeOfFilter = nameof(SelectionFilter.Categories), Categories = { BuiltInCategory.OST_Conduit } },
                Prefix = "P-",
                StartingNum = "1",
                Suffix = "-S",
                WriteToParameters = new[] { "Number" },
                IgnoreNumbered = ignoreNumbered
            };
            JsonDeserializer.Save(document, new RenumberConfigurationData { RenumberRules = new[] { rule } });
            return (document, elements);
        }

        private static string[] Renumber(Document document, Element[] elements)
        {
            new RenumberUpdaterId().Renumber(document, new View(), new[] { elements }, default, false, RenumberCollectionMode.Selection, false);
            return elements.Select(element => element.LookupParameter("Number").AsString()).ToArray();
        }

        [Fact]
        public void Renumber_numbers_what_the_stored_rule_picks_and_stores_the_next_starting_number()
        {
            var (document, elements) = OpenModel(false);

            Assert.Equal(new[] { "P-1-S", null, "P-2-S" }, Renumber(document, elements));
            Assert.Equal("3", JsonDeserializer.Deserialize<RenumberConfigurationData>(document).RenumberRules.Single().StartingNum);
        }

        [Fact]
        public void Renumber_with_IgnoreNumbered_leaves_a_numbered_element_its_number_and_uses_none()
        {
            var (document, elements) = OpenModel(true);
            elements[0].LookupParameter("Number").Set("K-7");

            Assert.Equal(new[] { "K-7", null, "P-1-S" }, Renumber(document, elements));
        }

        [Fact]
        public void CanRenumber_refuses_a_document_with_no_configuration()
        {
            var (_, document, _) = CommandTests.OpenModel();
            var renumber = new RenumberUpdaterId();

            Assert.False(renumber.CanRenumber(document, new View(), true));
            JsonDeserializer.Save(document, new RenumberConfigurationData { RenumberRules = new[] { new RenumberConfigurationRulesData() } });
            Assert.True(renumber.CanRenumber(document, new View(), true));
        }

        [Fact]
        public void A_rule_edited_through_its_display_text_keeps_the_parameters_it_writes_to()
        {
            var rule = new RenumberConfigurationRulesData { WriteToParameters = new[] { "Width (Instance)", "Mark" } };

            rule.WriteToParametersDisplay = rule.WriteToParametersDisplay;

            Assert.Equal(new[] { "Width (Instance)", "Mark" }, rule.WriteToParameters);
        }
    }
}
