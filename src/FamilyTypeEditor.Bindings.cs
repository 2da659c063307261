using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
	internal sealed partial class FamilyTypeEditor
	{
		/// <summary>
		/// A file chosen with the browse button is posted to its cell at once, so the family name
		/// column follows the choice.
		/// </summary>
		private void InitializeFamilyFilePathBrowseEventBindings(RepositoryItemButtonEdit browseButton)
		{
			if (browseButton is null)
			{
				return;
			}
			browseButton.EditValueChanged += (sender, e) => this.GridView.PostEditor();
		}

		/// <summary>
		/// The type options are filled for the focused row each time the list opens, since the
		/// editor is shared by every row.
		/// </summary>
		private void InitializePickerOptionEventBindings(GridColumn typeColumn, RepositoryItemComboBox typeComboBox)
		{
			typeComboBox.QueryPopUp += (sender, e) => this.AutomaticallyPopulateFamilyTypes(new CustomRowCellEditEventArgs(this.GridView.FocusedRowHandle, typeColumn), true);
		}

		/// <summary>
		/// Makes the type names, after the default entry when one is given, the options of the
		/// row's type editor.
		/// </summary>
		private void GetFamilyTypes(string[] typeNames, CustomRowCellEditEventArgs editArgs, bool refreshRequested)
		{
			this.FamilyTypeComboBox.Items.Clear();
			if (this.DefaultEntryText is not null)
			{
				this.FamilyTypeComboBox.Items.Add(this.DefaultEntryText);
			}
			this.FamilyTypeComboBox.Items.AddRange(typeNames);
			editArgs.RepositoryItem = this.FamilyTypeComboBox;
			if (refreshRequested)
			{
				this.GridView.RefreshRow(editArgs.RowHandle);
			}
		}
	}
}
