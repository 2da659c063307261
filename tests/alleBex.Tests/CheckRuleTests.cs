using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.Sleeves;
using alleBex.Electrical.Revit.Clearance;
using alleBex.Electrical.Revit.ParameterPush;
using alleBex.Electrical.Revit.Settings;
using Newtonsoft.Json;
using Xunit;
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

namespace alleBex.Tests
{
    /// <summary>The rules that the clearance and sleeve checks and the stored settings rest on.</summary>
    public class CheckRuleTests
    {
        [Fact]
        public void Sleeve_configuration_lists_only_the_rules_whose_family_is_neither_loaded_nor_on_disk()
        {
            var document = new Document();
            document.AddElement(new Family { Name = "Loaded" });
            string onDisk = Path.GetTempFileName();
            var data = new SleevesConfigurationData
            {
                SleevePlacementDefinitions = new[]
                {
                    new SleevePlacementDefinition { SleeveFamilyName = "Loaded" },
                    new SleevePlacementDefinition { SleeveFamilyName = "OnDisk", SleeveFamilyFilePath = onDisk },
                    new SleevePlacementDefinition { SleeveFamilyName = "Missing", SleeveFamilyFilePath = onDisk + ".none" },
                    new SleevePlacementDefinition()
                }
            };

            Assert.True(data.RetrieveErrors(document, out string[] errors));
            Assert.Equal(new[] { string.Format(SleevesResources.SleeveFamilyNotLoadedError, "Missing") }, errors);
            Assert.False(new SleevesConfigurationData().RetrieveErrors(document, out errors));
            File.Delete(onDisk);
        }

        [Fact]
        public void Clearance_settings_stored_as_XML_read_back_and_keep_elements_they_do_not_know()
        {
            var settings = new ClearanceSettings { PlacementMode = PlacementModes.BetweenElements, LeftEnabled = true, LeftSize = 0.5, StyleName = "Zone" };
            string xml = SerializationHelper.Serialize(settings).Replace("</ClearanceSettings>", "<Later>7</Later></ClearanceSettings>");

            var read = xml.DeserializeConfiguration<ClearanceSettings>();

            Assert.Equal(PlacementModes.BetweenElements, read.PlacementMode);
            Assert.True(read.LeftEnabled);
            Assert.False(read.RightEnabled);
            Assert.Equal(0.5, read.LeftSize);
            Assert.Equal("Zone", read.StyleName);
            Assert.Contains("<Later>7</Later>", SerializationHelper.Serialize(read));
        }

        /// <summary>Saves the data given as JSON on a model and reads it back there and from a model that has nothing stored.</summary>
        private static (string Saved, string Loaded, string Fresh) RoundTrip<T>(string json) where T : ConfigurationDataBase, new()
        {
            var document = new Document();
            var data = JsonConvert.DeserializeObject<T>(json);
            JsonDeserializer.Save(document, data);
            return (data.SerializeToString(), JsonDeserializer.Load<T>(document).SerializeToString(), JsonDeserializer.Load<T>(new Document()).SerializeToString());
        }

        [Theory]
        [InlineData(typeof(ParameterSyncData), "{\"Rules\":[{\"RuleType\":1,\"PowerShellScript\":\"$a = 1\\n$a\"}]}")]
        [InlineData(typeof(WorksetManagerData), "{\"Rules\":[{\"Group\":\"W\",\"RuleType\":2}]}")]
        [InlineData(typeof(CableParameterPushData), "{\"CableDeviceMakeUpLength\":1.5,\"DeviceIdParameter\":\"Id\"}")]
        [InlineData(typeof(SelectionConfigurationData), "{\"SelectionFeatureInformation\":[{\"Feature\":1,\"SerializedSelectionFilter\":\"x\"}]}")]
        public void Data_kept_under_its_own_storage_name_reads_back_and_a_new_model_gets_the_defaults(Type dataType, string json)
        {
            var (saved, loaded, fresh) = ((string, string, string))typeof(CheckRuleTests)
                .GetMethod(nameof(RoundTrip), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .MakeGenericMethod(dataType).Invoke(null, new object[] { json });

            Assert.Equal(saved, loaded);
            Assert.Equal(((ConfigurationDataBase)Activator.CreateInstance(dataType)).SerializeToString(), fresh);
        }

        [Theory]
        [InlineData(typeof(ParameterSyncData), ParameterSyncDataRule.RuleTypes.ParameterSync)]
        [InlineData(typeof(WorksetManagerData), ParameterSyncDataRule.RuleTypes.Workset)]
        [InlineData(typeof(MacroExecutionData), ParameterSyncDataRule.RuleTypes.Macro)]
        public void Rule_data_takes_in_a_batch_only_the_rules_of_its_own_type(Type dataType, ParameterSyncDataRule.RuleTypes own)
        {
            var data = (ParameterSyncData)Activator.CreateInstance(dataType);

            foreach (ParameterSyncDataRule.RuleTypes type in Enum.GetValues(typeof(ParameterSyncDataRule.RuleTypes)))
                Assert.Equal(type == own, data.IsForBatchableConfigurationType(new ParameterSyncDataRule { RuleType = type }));
        }

        [Fact]
        public void Renumber_rules_run_in_their_order_and_then_by_name()
        {
            var data = new RenumberConfigurationData
            {
                RenumberRules = new[]
                {
                    new RenumberConfigurationRulesData { Name = "b", Order = 1 },
                    new RenumberConfigurationRulesData { Name = "z", Order = 0 },
                    new RenumberConfigurationRulesData { Name = null, Order = 1 },
                    new RenumberConfigurationRulesData { Name = "a", Order = 1 }
                }
            };

            Assert.Equal(new[] { "z", null, "a", "b" }, data.ProcessingRules.Select(rule => rule.Name));
        }

        [Fact]
        public void Selection_configuration_dialog_keeps_only_the_features_whose_filter_differs_from_the_default()
        {
            new SelectionConfigurationData().TryGetDefaultSelectionFilter(SelectionConfigurationFeatures.Offset, out SelectionFilter offsetDefault);
            string conduits = new SelectionFilter
            {
                Name = nameof(SelectionConfigurationFeatures.Sleeves),
                TypeOfFilter = nameof(SelectionFilter.Categories),
                Categories = new List<BuiltInCategory> { BuiltInCategory.OST_Conduit }
            }.ToCustomSerializedString();

            using (var dialog = new SelectionConfigurationDialog<SelectionConfigurationData>())
            {
                dialog.Settings = new SelectionConfigurationData
                {
                    SelectionFeatureInformation = new[]
                    {
                        new FeatureSelectionInfo { Feature = SelectionConfigurationFeatures.Sleeves, SerializedSelectionFilter = conduits },
                        new FeatureSelectionInfo { Feature = SelectionConfigurationFeatures.Offset, SerializedSelectionFilter = offsetDefault.ToCustomSerializedString() }
                    }
                };

                var kept = dialog.Settings.SelectionFeatureInformation.Single();
                Assert.Equal(SelectionConfigurationFeatures.Sleeves, kept.Feature);
                Assert.Equal(conduits, kept.SerializedSelectionFilter);
            }
        }
    }
}
