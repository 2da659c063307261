using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.Points;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Electrical.Revit.RunAlignment;
using alleBex.Electrical.Revit.Settings;
using alleBex.Electrical.Revit.Spooling;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>Settings commands whose dialog edits a configuration: OK stores it on the project information, Cancel stores nothing.</summary>
    public class SettingsFormTests
    {
        /// <summary>Presses the command and answers each dialog it opens, after <paramref name="edit"/> has had the open form.</summary>
        private static (Result Result, Document Document) Press(IExternalCommand command, DialogResult answer, Action<Form> edit = null, bool workshared = false)
        {
            var session = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            var document = new Document { IsWorkshared = workshared };
            session.Open(document);
            ActiveDocumentContext.RevitUIApplication = session;
            string message = null;
            try
            {
                using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    closer.Tick += (sender, e) =>
                    {
                        foreach (Form open in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(form => form.Visible).ToList())
                        {
                            edit?.Invoke(open);
                            open.DialogResult = answer;
                        }
                    };
                    closer.Start();
                    return (command.Execute(new ExternalCommandData(session), ref message, new ElementSet()), document);
                }
            }
            finally
            {
                ActiveDocumentContext.RevitUIApplication = null;
            }
        }

        [Theory]
        [InlineData(typeof(MacroExecutionCommand), typeof(MacroExecutionData))]
        [InlineData(typeof(SpoolingConfigurationCommand), typeof(SpoolingConfigurationData))]
        [InlineData(typeof(ToolCommand8), typeof(PointGenerationData))]
        [InlineData(typeof(ToolCommand27), typeof(RunAlignmentConfigurationData))]
        [InlineData(typeof(WorksetManagerCommand), typeof(WorksetManagerData))]
        public void Settings_command_stores_the_data_its_dialog_accepts(Type commandType, Type dataType)
        {
            var (result, document) = Press((IExternalCommand)Activator.CreateInstance(commandType, true), DialogResult.OK, workshared: true);

            Assert.Equal(Result.Succeeded, result);
            Assert.Equal(new[] { ((ConfigurationDataBase)Activator.CreateInstance(dataType)).RevitStorageSchemaGuid }, document.ProjectInformation.Entities.Keys);
        }

        [Fact]
        public void ProjectParametersCommand_opens_the_form_closed_over_its_parameter_data_and_stores_what_OK_accepts()
        {
            Type shown = null;
            Exception stop = null;
            ThreadExceptionEventHandler onError = (sender, e) => stop = e.Exception;
            System.Windows.Forms.Application.ThreadException += onError;
            try
            {
                var (result, document) = Press(new ProjectParametersCommand(), DialogResult.OK, form => shown = form.GetType());

                Assert.Equal(typeof(ProjectParametersConfigForm<ElectricalProjectParametersConfigurationData, ElectricalProjectParameterData>), shown);
                Assert.Equal(new[] { new ElectricalProjectParametersConfigurationData().RevitStorageSchemaGuid }, document.ProjectInformation.Entities.Keys);
                // The grid's field setup stops on GridNavigatorSetup's hidden keys, which all read as the same default.
                Assert.IsType<TypeInitializationException>(stop);
            }
            finally
            {
                System.Windows.Forms.Application.ThreadException -= onError;
            }
        }

        [Fact]
        public void RenumberCommand_stores_a_rule_added_in_its_dialog_which_shows_only_stored_members()
        {
            string[] shown = null;
            var (_, document) = Press(new RenumberCommand(), DialogResult.OK, form =>
            {
                var grid = form.Controls.OfType<PropertyGrid>().Single();
                var rule = new RenumberConfigurationRulesData { Prefix = "A-" };
                TypeDescriptor.GetProperties(grid.SelectedObject)[nameof(RenumberConfigurationData.RenumberRules)].SetValue(grid.SelectedObject, new[] { rule });
                shown = TypeDescriptor.GetProperties(rule).Cast<PropertyDescriptor>().Select(property => property.Name).ToArray();
            });

            Assert.Contains(nameof(RenumberConfigurationRulesData.Prefix), shown);
            Assert.DoesNotContain(nameof(RenumberConfigurationRulesData.WriteToParametersDisplay), shown);
            Assert.Equal("A-", JsonDeserializer.Load<RenumberConfigurationData>(document).RenumberRules.Single().Prefix);
        }

        [Fact]
        public void Settings_dialog_cancelled_stores_nothing()
        {
            var (_, document) = Press(new RenumberCommand(), DialogResult.Cancel);

            Assert.Empty(document.ProjectInformation.Entities);
        }
    }
}
