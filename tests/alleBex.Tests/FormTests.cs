using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Core.Revit.SystemFamilies;
using alleBex.Core.Revit.SystemFamilies.Forms;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The dialogs, opened under Xvfb; one class, so that they run one after another.</summary>
    public class FormTests
    {
        /// <summary>Shows the form modally and runs one step each timer tick until the steps are done or the form closes.</summary>
        internal static DialogResult ShowAndPress(Form form, params Action[] steps)
        {
            var timer = new Timer { Interval = 50 };
            int next = 0;
            timer.Tick += (sender, e) =>
            {
                if (next < steps.Length)
                    steps[next++]();
                else
                    form.DialogResult = DialogResult.Abort;
            };
            form.Shown += (sender, e) => timer.Start();
            try
            {
                return form.ShowDialog();
            }
            finally
            {
                timer.Dispose();
                form.Dispose();
            }
        }

        [Fact]
        public void SpoolManager_asks_for_an_empty_then_a_wrong_number_field_before_it_closes_with_OK()
        {
            var form = new SpoolManager();
            var label = new LabelControl { Text = "Spool length" };
            var edit = new TextEdit();
            form.Controls.Add(label);
            form.Controls.Add(edit);
            form.Validator.Validate(edit, label).IsNumber(true, "Length");
            var messages = new List<string>();

            var result = ShowAndPress(form,
                () => { messages.Add(form.GetValidationMessage()); form.DialogResult = DialogResult.OK; },
                () => { edit.Text = "abc"; messages.Add(form.GetValidationMessage()); form.DialogResult = DialogResult.OK; },
                () => { edit.Text = "12.5"; messages.Add(form.GetValidationMessage()); form.DialogResult = DialogResult.OK; });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(new[] { "Spool length", "Length", null }, messages);
        }

        [Fact]
        public void Validator_lets_warnings_and_rules_switched_off_by_When_pass()
        {
            var edit = new TextEdit { Text = "x" };
            var validator = new Validator(edit);
            validator.Add(new LabelControl(), () => "only a warning", ErrorType.Warning);
            validator.Validate(edit, null).When(() => false).IsNumber(true, "Number");
            Assert.True(validator.Check());

            validator.Validate(edit, null).IsNumber(false, "Number");
            Assert.False(validator.Check());
            edit.Text = "";
            Assert.True(validator.Check());
        }

        [Fact]
        public void ProgressTrackerDialog_reports_finished_failed_and_cancelled_work()
        {
            ProgressTrackerDialog NewDialog() => new ProgressTrackerDialog().WithCaption("Work").WithMessageFormat("{0} of {1}: {2}").WithStepCount(3);
            int steps = 0;

            using (var dialog = NewDialog())
            {
                Assert.Equal(ProgressDialogState.Finished, dialog.Run(d => { for (int i = 1; i <= 3; i++) { d.PerformStep(i, "item"); steps++; } }));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal(3, steps);

            var fault = new InvalidOperationException();
            using (var dialog = NewDialog())
            {
                Assert.Equal(ProgressDialogState.Failed, dialog.Run(d => throw fault));
                Assert.Same(fault, dialog.Exception);
            }

            using (var dialog = NewDialog())
            {
                Assert.Equal(ProgressDialogState.Cancelled, dialog.Run(d =>
                {
                    d.Increment();
                    d.Controls.OfType<SimpleButton>().Single().PerformClick();
                    d.Increment();
                    steps++;
                }));
                Assert.Null(dialog.Exception);
            }
            Assert.Equal(3, steps);
        }

        [Fact]
        public void GridState_restores_its_view_options_with_group_footers_following_the_grid_sum()
        {
            var view = new DevExpress.XtraGrid.Views.Grid.GridView();
            var state = new GridState { Xml = null, EnableGridSum = true, AutoFitColumns = false, ShowGroupedColumns = true };

            Assert.True(state.RestoreLayout(view));
            Assert.True(view.OptionsView.ShowFooter && view.OptionsView.ShowGroupedColumns);
            Assert.False(view.OptionsView.ColumnAutoWidth);
            Assert.Equal(DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways, view.OptionsView.GroupFooterShowMode);

            state.EnableGridSum = false;
            state.RestoreLayout(view);
            Assert.Equal(DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden, view.OptionsView.GroupFooterShowMode);
        }

        [Fact]
        public void GridState_saves_and_restores_the_layout_of_a_column_with_a_non_ASCII_name()
        {
            var view = new DevExpress.XtraGrid.Views.Grid.GridView();
            var column = view.Columns.AddVisible("L\u00e4nge");
            column.Name = "L\u00e4ngeColumn";
            column.Width = 120;
            var state = new GridState();
            Assert.True(state.SaveLayout(view));

            column.Width = 40;
            Assert.True(state.RestoreLayout(view));
            Assert.Equal(120, column.Width);
        }

        [Fact]
        public void SystemTypeGridControl_shows_entries_added_after_it_is_bound()
        {
            var control = new SystemTypeGridControl();
            var form = new Form();
            form.Controls.Add(control);
            control.BindData();
            var entry = new SystemTypeDataEntry { TypeName = "EMT", Group = "Conduit" };
            var rows = new List<object>();

            ShowAndPress(form, () =>
            {
                control.DataSource.Add(entry);
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)control.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                rows.AddRange(Enumerable.Range(0, view.DataRowCount).Select(view.GetRow));
                form.DialogResult = DialogResult.OK;
            });

            Assert.Equal(new object[] { entry }, rows);
        }

        [Fact]
        public void Dynamic_name_editor_offers_the_names_added_to_it_less_the_excluded_ones_when_the_user_types()
        {
            var form = new XtraForm();
            var edit = new ExportItem();
            form.Controls.Add(edit);
            edit.Items.AddRange(new[] { "Mark", "Comments", "Level" });
            edit.Items.ExcludedValues.Add("Comments");
            string[] offered = null;

            ShowAndPress(form, () => edit.Text = "<", () => offered = edit.ValidItems.ToArray());

            Assert.Equal(new[] { "Mark", "Level" }, offered);
        }

        [Theory]
        [InlineData(typeof(SpoolingConfigurationCommand))]
        [InlineData(typeof(BendFamilyCommand2))]
        [InlineData(typeof(ToolCommand4))]
        [InlineData(typeof(ToolCommand8))]
        [InlineData(typeof(ToolCommand27))]
        [InlineData(typeof(ValidationTarget))]
        [InlineData(typeof(LocationConfigurationCommand))]
        public void Settings_commands_open_their_settings_and_store_nothing_when_they_are_cancelled(Type commandType)
        {
            var uiApplication = new Autodesk.Revit.UI.UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            var document = new Autodesk.Revit.DB.Document();
            uiApplication.Open(document);
            var closer = new Timer { Interval = 100 };
            closer.Tick += (sender, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.DialogResult = DialogResult.Cancel; };
            closer.Start();
            string message = null;

            Autodesk.Revit.UI.Result result;
            using (closer)
                result = ((Autodesk.Revit.UI.IExternalCommand)Activator.CreateInstance(commandType, true)).Execute(new Autodesk.Revit.UI.ExternalCommandData(uiApplication), ref message, new Autodesk.Revit.DB.ElementSet());

            Assert.Equal(Autodesk.Revit.UI.Result.Succeeded, result);
            Assert.Empty(document.ProjectInformation.Entities);
        }

        [Fact]
        public void UserShortcutsSettingsDialog_edits_copies_of_the_shortcuts_in_a_grid_above_its_action_bar()
        {
            var stored = new[] { new alleBex.Core.Revit.Shortcuts.UserShortcut { Order = 1, DisplayName = "Report" } };
            alleBex.Core.Revit.Shortcuts.UserShortcutsSettings.Default.Shortcuts = stored;
            using var form = new alleBex.Core.Revit.Shortcuts.Forms.UserShortcutsSettingsDialog(stored);
            var grid = form.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single();
            var bar = form.Controls.OfType<ConfigurationFormAction>().Single();

            form.Shortcuts[0].DisplayName = "Renamed";
            form.PerformLayout();

            Assert.Equal("Report", stored[0].DisplayName);
            Assert.True(grid.Bottom <= bar.Top);
        }

        [Fact]
        public void SystemFamilyConfigurationForm_reloads_the_stored_file_and_writes_it_when_saved()
        {
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".json");
            JsonFile.Save(new SystemTypeConfiguration { ReferenceProject = "stored.rvt" }, path);
            alleBex.Electrical.Revit.Application.UserSettingsData ??= new alleBex.Core.Revit.Framework.GlobalUserSettingsData();
            alleBex.Electrical.Revit.Application.UserSettingsData.SystemFamilyConfigurationFile = path;
            try
            {
                using var form = new SystemFamilyConfigurationForm();
                var edit = (TextEdit)form.Controls.Find("ReferenceProjectTextEdit", true).Single();

                edit.Text = "edited.rvt";
                form.Reload();
                Assert.Equal("stored.rvt", edit.Text);

                edit.Text = "saved.rvt";
                form.SaveSettings();
                Assert.Contains("saved.rvt", System.IO.File.ReadAllText(path));
            }
            finally
            {
                alleBex.Electrical.Revit.Application.UserSettingsData.SystemFamilyConfigurationFile = null;
                System.IO.File.Delete(path);
            }
        }
    }
}
