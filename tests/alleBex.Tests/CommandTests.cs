using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class CommandTests
    {
        /// <summary>A session with one open model holding a single conduit, as Revit hands it to a command.</summary>
        internal static (ExternalCommandData Data, Document Document, Conduit Conduit) OpenModel()
        {
            var uiApplication = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            var document = new Document();
            var type = document.AddElement(new ConduitType());
            var conduit = Conduit.Create(document, type.Id, XYZ.Zero, new XYZ(10, 0, 0), ElementId.InvalidElementId);
            uiApplication.Open(document);
            return (new ExternalCommandData(uiApplication), document, conduit);
        }

        private static Result Press(IExternalCommand command, ExternalCommandData data)
        {
            string message = null;
            return command.Execute(data, ref message, new ElementSet());
        }

        [Fact]
        public void PostCommandButton_posts_one_Revit_command_and_leaves_the_model_as_it_was()
        {
            var (data, document, conduit) = OpenModel();
            int count = document.Elements.Count();

            Assert.Equal(Result.Succeeded, Press(new PostCommandButton(), data));
            Assert.Single(data.Application.PostedCommands);
            Assert.Equal(count, document.Elements.Count());
            Assert.True(((LocationCurve)conduit.Location).Curve.GetEndPoint(1).IsAlmostEqualTo(new XYZ(10, 0, 0)));
        }

        [Theory]
        [InlineData(typeof(ClearanceHelpCommand))]
        [InlineData(typeof(RibbonButtonApplication))]
        [InlineData(typeof(ActionExternalCommand))]
        public void Buttons_without_model_work_succeed_and_change_nothing(Type commandType)
        {
            var (data, document, _) = OpenModel();
            int count = document.Elements.Count();

            Assert.Equal(Result.Succeeded, Press((IExternalCommand)Activator.CreateInstance(commandType, true), data));
            Assert.Equal(count, document.Elements.Count());
            Assert.Empty(data.Application.PostedCommands);
        }

        [Fact]
        public void ActionExternalCommand_as_a_WPF_command_runs_its_action()
        {
            int runs = 0;
            System.Windows.Input.ICommand command = new ActionExternalCommand(() => runs++);

            Assert.True(command.CanExecute(null));
            command.Execute(null);
            Assert.Equal(1, runs);
        }
    }
}
