using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.SelectionFilter.Forms;
using alleBex.Core.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The selection filter designer and the selection filter settings form, opened under Xvfb.</summary>
    public class SelectionFilterScreenTests
    {
        private static void PressOk(Form form) =>
            form.Controls.OfType<ConfigurationFormAction>().Single().OKButton.PerformClick();

        /// <summary>Registers the selection filter pane over a new store folder that holds two saved filters.</summary>
        private static void RegisterPaneOverStore(UIApplication session)
        {
            ActiveDocumentContext.RevitUIApplication = session;
            ActiveDocumentContext.RevitUIControlledApplication = new UIControlledApplication(session);
            alleBex.Electrical.Revit.Application.UserSettingsData ??= new GlobalUserSettingsData();
            string store = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(store);
            File.WriteAllText(Path.Combine(store, "Runs"), new SelectionFilter { Name = "Runs" }.ToCustomSerializedString());
            File.WriteAllText(Path.Combine(store, "Trays"), new SelectionFilter { Name = "Trays" }.ToCustomSerializedString());
            Registry.PathUserSelectionFilterStore = store;
            DockPaneRegistry.Register<SelectionFilterDockPane, SelectionFilterDockPaneControl>();
            Registry.PathUserSelectionFilterStore = "";
            Directory.Delete(store, true);
        }

        [Fact]
        public void Selection_Filter_button_shows_the_registered_pane_with_the_names_of_the_filters_saved_in_the_store()
        {
            var (data, _, _) = CommandTests.OpenModel();
            RegisterPaneOverStore(data.Application);
            string message = null;

            Assert.Equal(Result.Succeeded, ((IExternalCommand)new ShowSelectionFilterCommand()).Execute(data, ref message, new ElementSet()));

            var names = DockPaneRegistry.GetPane<SelectionFilterDockPane>().Control.Controls.OfType<ListBox>().Single().Items.Cast<string>();
            Assert.Equal(new[] { "Runs", "Trays" }, names.OrderBy(name => name).ToArray());
        }

        [Fact]
        public void Selection_filter_picker_is_made_over_the_registered_pane_s_filters()
        {
            var (data, _, _) = CommandTests.OpenModel();
            RegisterPaneOverStore(data.Application);

            using var picker = (SelectSelectionFilter)Activator.CreateInstance(typeof(SelectSelectionFilter), true);

            var rows = (IEnumerable<SelectionFilter>)typeof(SelectSelectionFilter).GetProperty("SelectionFilterData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(picker);
            Assert.Equal(new[] { "Runs", "Trays" }, rows.Select(filter => filter.Name).OrderBy(name => name).ToArray());
        }

        [Fact]
        public void Filter_edit_button_opens_the_designer_on_its_categories_and_OK_gives_back_a_copy_with_the_checked_ones()
        {
            var (data, document, _) = CommandTests.OpenModel();
            ActiveDocumentContext.RevitUIApplication = data.Application;
            alleBex.Electrical.Revit.Application.UserSettingsData ??= new GlobalUserSettingsData();
            document.Settings.Categories.get_Item(BuiltInCategory.OST_CableTray);
            var filter = new SelectionFilter { Name = "Runs", Group = "Electrical" };
            filter.Categories.Add(BuiltInCategory.OST_Conduit);
            var edit = new SelectionFilterEditButton { EditValue = filter };
            edit.Properties.Buttons.Add(new EditorButton());
            edit.Button.AvailableCategoriesFilter = category =>
                category.Id.IntegerValue == (int)BuiltInCategory.OST_Conduit || category.Id.IntegerValue == (int)BuiltInCategory.OST_CableTray;

            string[] shown = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var designer = System.Windows.Forms.Application.OpenForms.OfType<SelectionFilterDesigner>().FirstOrDefault();
                if (designer == null)
                    return;
                timer.Stop();
                var tree = (DevExpress.XtraTreeList.TreeList)designer.Controls.Find("CategoryTreeList", true).Single();
                shown = tree.AllNodes.Select(node => ((CategoryNode)tree.GetDataRecordByNode(node)).CategoryName).OrderBy(name => name).ToArray();
                tree.AllNodes.Single(node => ((CategoryNode)tree.GetDataRecordByNode(node)).CategoryName == "CableTray").Checked = true;
                PressOk(designer);
            };
            timer.Start();
            try
            {
                edit.PerformClick(edit.Properties.Buttons[0]);
            }
            finally
            {
                timer.Dispose();
            }

            var result = Assert.IsType<SelectionFilter>(edit.EditValue);
            Assert.NotSame(filter, result);
            Assert.Equal(new[] { "CableTray", "Conduit" }, shown);
            Assert.Equal("Runs", result.Name);
            Assert.Equal("Electrical", result.Group);
            Assert.Equal(new[] { BuiltInCategory.OST_CableTray, BuiltInCategory.OST_Conduit }, result.Categories.OrderBy(category => category.ToString()).ToArray());
            Assert.Equal(new[] { BuiltInCategory.OST_Conduit }, filter.Categories.ToArray());
        }

        [Fact]
        public void Settings_form_stores_the_reset_hotkey_when_closed_with_OK()
        {
            alleBex.Electrical.Revit.Application.UserSettingsData ??= new GlobalUserSettingsData();
            Registry.FilterResetHotKey = "";
            var grid = new GridControl();
            var view = new GridView();
            grid.MainView = view;
            var hotkeyColumn = new GridColumn { FieldName = nameof(SelectionFilterUserData.HotKey) };
            view.Columns.Add(hotkeyColumn);
            var form = new alleBex.Core.Revit.SelectionFilter.Forms.SelectionFilterSettings(hotkeyColumn, "F8");

            var result = FormTests.ShowAndPress(form,
                () => form.Controls.Find("ResetViewHotKeyTextEdit", true).Single().Text = "F9",
                () => PressOk(form));

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("F9", Registry.FilterResetHotKey);
        }
    }
}
