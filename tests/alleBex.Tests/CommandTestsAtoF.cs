using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.Clearance;
using Xunit;

namespace alleBex.Tests
{
    public class CommandTestsAtoF
    {
        /// <summary>Presses the command on a model holding one conduit; every dialog it opens is cancelled, and its type name recorded.</summary>
        private static (Result Result, List<string> Dialogs, int Added) PressAndCancel(IExternalCommand command, string pathName = "")
        {
            var uiApplication = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            var document = new Document { PathName = pathName };
            var type = document.AddElement(new ConduitType());
            Conduit.Create(document, type.Id, XYZ.Zero, new XYZ(10, 0, 0), ElementId.InvalidElementId);
            uiApplication.Open(document);
            int count = document.Elements.Count();
            var dialogs = new List<string>();
            var closer = new Timer { Interval = 100 };
            closer.Tick += (sender, e) =>
            {
                foreach (Form open in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                {
                    dialogs.Add(open.GetType().Name);
                    open.DialogResult = DialogResult.Cancel;
                }
            };
            closer.Start();
            string message = null;
            Result result;
            using (closer)
                result = command.Execute(new ExternalCommandData(uiApplication), ref message, new ElementSet());
            return (result, dialogs, document.Elements.Count() - count);
        }

        [Fact]
        public void BatchSaveCommand_refuses_a_model_that_was_never_saved_with_an_error_box()
        {
            var (result, dialogs, added) = PressAndCancel(new BatchSaveCommand());

            Assert.Equal(Result.Failed, result);
            Assert.Equal(new[] { "MessageBoxForm" }, dialogs.Distinct());
            Assert.Equal(0, added);
        }

        [Fact]
        public void BatchSaveCommand_on_a_saved_model_asks_for_the_source_folder_and_stops_when_it_is_cancelled()
        {
            var (result, dialogs, added) = PressAndCancel(new BatchSaveCommand(), "/tmp/model.rvt");

            Assert.Equal(Result.Cancelled, result);
            Assert.DoesNotContain("MessageBoxForm", dialogs);
            Assert.Equal(0, added);
        }

        [Fact]
        public void ClearanceCommand_keeps_its_stored_settings_and_picks_nothing_when_its_dialog_is_cancelled()
        {
            var stored = ClearanceSettingsStore.Current.Settings;

            var (result, dialogs, added) = PressAndCancel(new ClearanceCommand());

            Assert.Equal(Result.Cancelled, result);
            Assert.Contains("ClearanceSettingsDialog", dialogs);
            Assert.Same(stored, ClearanceSettingsStore.Current.Settings);
            Assert.Equal(0, added);
        }
    }
}
