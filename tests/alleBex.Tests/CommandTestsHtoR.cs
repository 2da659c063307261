using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.ParameterSync;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>Ribbon commands from H to R, run on a small stand-in model.</summary>
    public class CommandTestsHtoR
    {
        [Fact]
        public void ParameterSyncCommand_stores_the_settings_its_dialog_accepts_on_the_project_information()
        {
            var session = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            var document = new Document();
            session.Open(document);
            string message = null;

            Result result;
            using (var closer = new Timer { Interval = 100 })
            {
                closer.Tick += (sender, e) => { foreach (Form open in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList()) open.DialogResult = DialogResult.OK; };
                closer.Start();
                result = ((IExternalCommand)new ParameterSyncCommand()).Execute(new ExternalCommandData(session), ref message, new ElementSet());
            }

            Assert.Equal(Result.Succeeded, result);
            Assert.Equal(new[] { new ParameterSyncData().RevitStorageSchemaGuid }, document.ProjectInformation.Entities.Keys);
        }
    }
}
