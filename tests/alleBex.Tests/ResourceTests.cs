using alleBex.Core.Revit.Sleeves;
using Xunit;

namespace alleBex.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void Designer_resources_read_their_strings_and_icons_under_their_manifest_names()
        {
            Assert.Equal("Center to Center", SleevesResources.BoxOut_CenterToCenter);

            using (var icon = typeof(CommandBase2).Assembly.GetManifestResourceStream("alleBex.Resources.ParameterSync.ico"))
            {
                Assert.NotNull(icon);
                Assert.True(icon.Length > 0);
            }
        }
    }
}
