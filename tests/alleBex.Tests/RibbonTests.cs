using System.Linq;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using Xunit;

namespace alleBex.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void A_command_button_runs_the_command_class_of_the_add_in_and_shows_its_text_without_WPF_imaging()
        {
            var application = new UIControlledApplication(new UIApplication(new Autodesk.Revit.ApplicationServices.Application()));
            application.CreateRibbonTab("Tools");
            var panel = RibbonBuilder.CreatePanel(application, "Tools", "Levels");

            PushButton button;
            using (var icon = typeof(CommandBase2).Assembly.GetManifestResourceStream("alleBex.Resources.ParameterSync.ico"))
                button = RibbonBuilder.AddPushButton<AssignLevelCommand>(panel, false, false, icon);

            Assert.Same(button, panel.GetItems().Single());
            Assert.Equal(typeof(AssignLevelCommand).FullName, button.ClassName);
            Assert.Equal(typeof(CommandBase2).Assembly.Location, button.AssemblyName);
            Assert.Equal("Assign\nSelected Level", button.ItemText);
        }
    }
}
