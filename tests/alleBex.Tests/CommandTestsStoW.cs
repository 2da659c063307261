using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Sleeves;
using alleBex.Electrical.Revit.RunAlignment;
using Xunit;
using Picks = Autodesk.Revit.UI.Selection.Selection;

namespace alleBex.Tests
{
    /// <summary>Ribbon commands from S to W and the startup components, run on a small stand-in model.</summary>
    public class CommandTestsStoW
    {
        /// <summary>A session with one open model holding a single conduit, as Revit hands it to a command and as the start records it.</summary>
        private static (UIApplication Session, Document Document, Conduit Conduit) OpenModel()
        {
            var (data, document, conduit) = CommandTests.OpenModel();
            ActiveDocumentContext.RevitUIApplication = data.Application;
            Picks.Picks.Clear();
            return (data.Application, document, conduit);
        }

        /// <summary>Presses the button while a timer answers each dialog that opens with the given result, and lists the dialogs in order.</summary>
        private static Result Press(IExternalCommand command, UIApplication session, DialogResult answer, List<string> dialogs)
        {
            string message = null;
            using (var closer = new Timer { Interval = 100 })
            {
                closer.Tick += (sender, e) =>
                {
                    foreach (Form open in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                    {
                        dialogs.Add(open.GetType().Name);
                        open.DialogResult = answer;
                    }
                };
                closer.Start();
                return command.Execute(new ExternalCommandData(session), ref message, new ElementSet());
            }
        }

        [Fact]
        public void WorksetManagerCommand_fails_on_a_model_that_is_not_workshared_and_changes_nothing()
        {
            var (session, document, _) = OpenModel();
            int count = document.Elements.Count();
            var dialogs = new List<string>();

            Assert.Equal(Result.Failed, Press(new WorksetManagerCommand(), session, DialogResult.OK, dialogs));

            Assert.NotEmpty(dialogs);
            Assert.Equal(count, document.Elements.Count());
            Assert.Empty(document.ProjectInformation.Entities);
        }

        [Fact]
        public void SleevePlacementCommand_is_cancelled_by_Esc_at_the_structural_pick_and_places_nothing()
        {
            var (session, document, conduit) = OpenModel();
            int count = document.Elements.Count();
            Picks.Picks.Enqueue(conduit.Id);

            Assert.Equal(Result.Cancelled, Press(new SleevePlacementCommand(), session, DialogResult.Cancel, new List<string>()));

            Assert.Empty(Picks.Picks);
            Assert.Equal(count, document.Elements.Count());
        }

        [Fact]
        public void AddinComponent1_hands_the_commands_the_documents_stored_configuration_and_the_spooling_profile()
        {
            var (session, document, _) = OpenModel();
            JsonDeserializer.Save(document, new RunAlignmentConfigurationData { SpacingBySize = new Dictionary<double, double> { [0.0625] = 0.25 } });

            Assert.True(new AddinComponent1().TryStart(new UIControlledApplication(session)));

            Assert.Equal(0.25, RunAlignmentCommand.GetRunAlignmentConfigurationData(document).GetSpacing(0.0625));
            Assert.IsType<ToolCommand1>(SpoolCommand.GetGenerateSpoolCommand());
        }
    }
}
