using alleBex.Electrical.Revit.Spooling;
using Autodesk.Revit.DB;
using Xunit;

namespace alleBex.Tests
{
    public class SettingsStoreTests
    {
        [Fact]
        public void A_configuration_saved_on_the_project_information_loads_back_and_a_new_model_gets_the_defaults()
        {
            var document = new Document();
            Assert.False(JsonDeserializer.Load<SpoolingConfigurationData>(document).DataLoaded);

            JsonDeserializer.Save(document, new SpoolingConfigurationData { DataLoaded = true });

            Assert.True(JsonDeserializer.Load<SpoolingConfigurationData>(document).DataLoaded);
            Assert.False(JsonDeserializer.Load<SpoolingConfigurationData>(new Document()).DataLoaded);
        }
    }
}
