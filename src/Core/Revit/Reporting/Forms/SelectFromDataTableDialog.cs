/*
 * Shows a DataTable in a modal grid and returns the rows the user has selected when they accept.
 * SelectRows builds the dialog, sets its title, layout and instructions, and maps the selected
 * grid rows back to table rows. On Load the constructor sets up checkbox selection, limits it to
 * one row when required, and preselects rows that match the predicate. Unless an empty selection
 * is allowed, a validation rule requires at least one selected row.
 */
using DevExpress.Utils;
using alleBex.Core.Revit.UI;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace alleBex.Core.Revit.Reporting.Forms {
	internal sealed partial class SelectFromDataTableDialog : ValidatableForm {
		private SelectFromDataTableDialog(DataTable table, bool allowMultipleSelection, Predicate<DataRow> isRowSelected, bool allowEmptySelection) {
			InitializeComponent();

			DataGridControl.DataSource = table;

			// Grid options and preselection run in Load rather than in the constructor.
			Load += delegate {
				// MultiSelect stays on even in single mode so the checkbox column works; the
				// handler below limits it to one row.
				DataGridView.OptionsSelection.MultiSelect = true;
				DataGridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.True;
				DataGridView.OptionsSelection.ShowCheckBoxSelectorInPrintExport = DefaultBoolean.False;
				DataGridView.OptionsSelection.UseIndicatorForSelection = false;

				DataGridView.CreateNavigatorSetup<object>(null, true, null, true, false).WithDefaults().WithSelection().Apply();

				if (!allowMultipleSelection) {
					// Stops the handler from re-entering when its own UnselectRow calls raise
					// SelectionChanged.
					var lockSelection = false;

					var unselectRow = default(Action<int>);

					DataGridView.SelectionChanged += (sender, e) => {
						if (lockSelection) {
							return;
						}

						lockSelection = true;

						// Keeps only the row that was just changed: with rows 2 and 5 selected and
						// 5 clicked, row 2 is unselected.
						DataGridView.GetSelectedRows().Where(row => row != e.ControllerRow).ForEach(unselectRow ?? (unselectRow = DataGridView.UnselectRow));

						lockSelection = false;
					};
				}

				if (isRowSelected != null) {
					for (var i1 = 0; i1 < DataGridView.RowCount; i1++) {
						// i1 is a view row handle, and i2 is the table index behind it; the two
						// differ once the view is sorted or filtered.
						var i2 = DataGridView.GetDataSourceRowIndex(i1);

						if (isRowSelected(table.Rows[i2])) {
							DataGridView.SelectRow(i1);

							// In single mode only the first matching row is preselected.
							if (!allowMultipleSelection) {
								break;
							}
						}
					}
				}
			};

			if (allowEmptySelection) {
				return;
			}

			Validator.Rule(() => DataGridView.GetSelectedRows().Any() ? null : Resources.SelectAtLeastOneRow);
		}

		public static DataRow[] SelectRows(IWin32Window owner, string title, string instructions, DataTable table, bool allowMultipleSelection, Predicate<DataRow> isRowSelected = null, bool allowEmptySelection = true) {
			using var dialog = new SelectFromDataTableDialog(table, allowMultipleSelection, isRowSelected, allowEmptySelection);

			dialog.Text = title;

			dialog.RestoreLayout(new DialogLayoutSettings().Key, null, true);

			dialog.InstructionsLabelControl.Text = instructions;

			// Cancelling returns an empty array, and OK turns each selected row handle back into
			// its DataRow.
			return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.DataGridView.GetSelectedRows().Select(dialog.DataGridView.ViewRowHandleToDataSourceIndex).Select(i => table.Rows[i]).ToArray() : Array.Empty<DataRow>();
		}
	}
}
