using System;
using System.Drawing;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Electrical.Revit.Spooling.Forms;
using Xunit;
using Color = System.Drawing.Color;

namespace alleBex.Tests
{
    public class PushAndNamingRuleTests
    {
        private static SpoolManagerData Spool(string name) => new SpoolManagerData { SpoolName = name };

        [Theory]
        [InlineData(false, "abc", "x$1", "S-Abc_REV_-abc", "S-x$1-x$1")]
        [InlineData(true, "abc", "x$1", "S-Abc_REV_-abc", "S-Abc-x$1")]
        [InlineData(false, "", "x", "A_REV_1", "A1")]
        [InlineData(true, "", "x", "A_REV_1", "A1")]
        [InlineData(false, "X", "V_", "A_REX1", "A1")]
        public void Find_and_replace_renames_spools_literally_and_strips_the_revision_marker(bool matchCase, string find, string replace, string name, string expected)
        {
            var spool = Spool(name);
            var algorithm = new FindReplaceSpoolRenameAlgorithm { FindText = find, ReplaceText = replace, MatchCase = matchCase };

            var rename = algorithm.GenerateRenameData(new SpoolRenameDataSource(null, new SpoolManagerDataBase[] { spool })).Single();

            Assert.Same(spool, rename.Spool);
            Assert.Null(rename.PreFabPackage);
            Assert.Equal(name, rename.OldName);
            Assert.Equal(expected, rename.NewName);
        }

        [Fact]
        public void A_package_source_renames_packages_only_and_a_missing_spool_list_renames_nothing()
        {
            var document = new Document();
            var assembly = document.AddElement(new AssemblyInstance());
            assembly.Name = "P-1";
            var algorithm = new FindReplaceSpoolRenameAlgorithm { FindText = "p", ReplaceText = "Q" };

            var rename = algorithm.GenerateRenameData(new SpoolRenameDataSource(null, new[] { new PreFabPackage(assembly) })).Single();

            Assert.Null(rename.Spool);
            Assert.Equal("P-1", rename.OldName);
            Assert.Equal("Q-1", rename.NewName);
            Assert.Empty(algorithm.GenerateRenameData(new SpoolRenameDataSource(null, (SpoolManagerDataBase[])null)));
        }

        [Fact]
        public void A_spool_counts_as_changed_on_its_title_block_and_on_its_rotation_only_when_it_has_a_sheet()
        {
            var spool = Spool("S-1");
            spool.SpoolViewRotationAngle = 1.0;
            Assert.False(spool.HasValidWeight);

            spool.ViewSheet = new ViewSheet();
            Assert.True(spool.HasValidWeight);

            spool.SpoolViewRotationAngle = 0;
            spool.TitleBlockType = "A1";
            Assert.True(spool.HasValidWeight);
        }

        [Fact]
        public void Sync_rules_are_equal_by_type_name_in_any_case_and_parameters_alone()
        {
            ParameterSyncDataRule Rule(string name, string source) => new ParameterSyncDataRule
            {
                RuleType = ParameterSyncDataRule.RuleTypes.ParameterSync, Name = name, SourceParameterTemplate = source,
                DestinationParameter = "Mark", SelectionFilterData = "f", ForegroundColor = name == "Tag" ? Color.Red : Color.Blue
            };

            Assert.Equal(Rule("Tag", "Size"), Rule("TAG", "Size"));
            Assert.Equal(Rule("Tag", "Size").GetHashCode(), Rule("TAG", "Size").GetHashCode());
            Assert.NotEqual(Rule("Tag", "Size"), Rule("Tag", "Length"));
            var colorizer = Rule("Tag", "Size");
            colorizer.RuleType = ParameterSyncDataRule.RuleTypes.Colorizer;
            Assert.NotEqual(Rule("Tag", "Size"), colorizer);
        }

        [Fact]
        public void A_sync_rule_read_back_from_its_xml_keeps_its_colours_and_filter_but_not_its_place()
        {
            var filter = new SelectionFilter { Name = "Conduits", Categories = { BuiltInCategory.OST_Conduit } };
            var rule = new ParameterSyncDataRule
            {
                RuleType = ParameterSyncDataRule.RuleTypes.Colorizer, Name = "Colour", Index = 3,
                ForegroundColor = Color.Red, BackgroundColor = Color.FromArgb(128, 1, 2, 3), ViewSelectionFilter = filter
            };

            var read = (ParameterSyncDataRule)new ParameterSyncData().DeserializeBatchableConfigurationItem(rule.ToXml());

            Assert.Equal(Color.Red.ToArgb(), read.ForegroundColor.ToArgb());
            Assert.Equal(Color.FromArgb(128, 1, 2, 3).ToArgb(), read.BackgroundColor.ToArgb());
            Assert.Equal(new[] { BuiltInCategory.OST_Conduit }, read.ViewSelectionFilter.Categories.ToArray());
            Assert.Equal(0, read.Index);
            Assert.Equal(rule, read);
        }

        [Fact]
        public void Sync_data_takes_only_rules_of_its_own_type()
        {
            var data = new ParameterSyncData();

            Assert.True(data.IsForBatchableConfigurationType(new ParameterSyncDataRule { RuleType = ParameterSyncDataRule.RuleTypes.ParameterSync }));
            Assert.False(data.IsForBatchableConfigurationType(new ParameterSyncDataRule { RuleType = ParameterSyncDataRule.RuleTypes.Workset }));
        }

        [Fact]
        public void Only_a_colorizer_rule_is_set_to_run_on_selection_changes_in_the_view()
        {
            var colorizer = new ParameterSyncDataRule { RuleType = ParameterSyncDataRule.RuleTypes.Colorizer };
            var sync = new ParameterSyncDataRule { RuleType = ParameterSyncDataRule.RuleTypes.ParameterSync };

            colorizer.SetupAsColorizer();
            sync.SetupAsColorizer();

            Assert.Equal(ExecuteOn.SelectionChange, colorizer.ExecuteOnCommand);
            Assert.True(colorizer.OnlyViewChanges);
            Assert.Equal(ExecuteOn.Added | ExecuteOn.Modified, sync.ExecuteOnCommand);
            Assert.False(sync.OnlyViewChanges);
        }

        [Fact]
        public void A_sync_rule_is_complete_only_with_its_name_and_selection_filter()
        {
            var rule = new ParameterSyncDataRule
            {
                RuleType = ParameterSyncDataRule.RuleTypes.ParameterSync, Name = "Tag", SourceParameterTemplate = "Size",
                DestinationParameter = "Mark", ViewSelectionFilterData = "v", SelectionFilterData = "f"
            };
            Assert.Null(rule.StatusInfo.ValidationMessage);

            rule.SelectionFilterData = null;
            Assert.NotNull(rule.StatusInfo.ValidationMessage);

            rule.SelectionFilterData = "f";
            rule.Name = "";
            Assert.NotNull(rule.StatusInfo.ValidationMessage);
        }

        [Fact]
        public void Script_displays_trim_the_stored_scripts_and_blank_renumber_scripts_are_stored_as_none()
        {
            var sync = new ParameterSyncDataRule { PowerShellScriptDisplay = "\r\n$a = 1\r\n$b = 2\n" };
            Assert.Equal("$a = 1\r\n$b = 2", sync.PowerShellScript);
            Assert.Equal("$a = 1 $b = 2", sync.PowerShellScriptDisplay);

            var renumber = new RenumberConfigurationRulesData { PowerShellScriptDisplay = "   " };
            Assert.Null(renumber.PowerShellScript);
            Assert.Equal("", renumber.PowerShellScriptDisplay);
            renumber.PowerShellScriptDisplay = " $x ";
            Assert.Equal("$x", renumber.PowerShellScript);
        }

        [Fact]
        public void A_renumber_rule_migrates_its_old_options_once()
        {
            var rule = new RenumberConfigurationRulesData { ProcessNestedElements = false, TagItems = true };

            Assert.Same(rule, rule.EnsureInitialized());
            rule.TagItems = false;
            rule.ProcessNestedElements = true;
            rule.EnsureInitialized();

            Assert.False(rule.PowerShellLinkedModels);
            Assert.True(rule.PowerShellNestedElements);
            Assert.True(rule.PowerShellRunElementsProcessBranches);
            Assert.True(rule.IsMigrated62);
        }

        [Fact]
        public void Renumber_rules_run_by_order_then_by_name()
        {
            var data = new RenumberConfigurationData
            {
                RenumberRules = new[]
                {
                    new RenumberConfigurationRulesData { Order = 2, Name = "a" },
                    new RenumberConfigurationRulesData { Order = 1, Name = "b" },
                    new RenumberConfigurationRulesData { Order = 1, Name = null },
                }
            };

            Assert.Equal(new[] { null, "b", "a" }, data.ProcessingRules.Select(rule => rule.Name));
        }
    }
}
