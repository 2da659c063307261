using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.SelectionFilter.Forms;

namespace alleBex.Core.Revit.Utility
{
  /// <summary>
  /// Sets up the in-grid editors of the data profiles dialog.
  /// </summary>
  internal static class ProfileGridEditors
  {
    /// <summary>
    /// An OK close then needs every row of the grid that reports an error to report none.
    /// </summary>
    internal static FormValidator CreateValidationProvider( this GridControl grid, FormValidator validator )
    {
      validator.Rules.Add( () => ( grid.DataSource as IEnumerable )?.OfType<IDataErrorInfo>().All( row => string.IsNullOrEmpty( row.Error ) ) ?? true );
      return validator;
    }

    /// <summary>
    /// The editor's button picks a selection filter, whose name becomes the cell's value.
    /// </summary>
    internal static RepositoryItemButtonEdit InitializeColumnButtonEdit( this RepositoryItemButtonEdit edit, IProfileFormView view )
    {
      edit.ButtonClick += ( sender, e ) =>
      {
        var filter = SelectSelectionFilter.ShowSelectionFilterDialog( view as Form );
        if ( filter != null && sender is BaseEdit editor )
          editor.EditValue = filter.Name;
      };
      return edit;
    }

    /// <summary>
    /// A changed cell value marks the dialog as holding unsaved changes.
    /// </summary>
    internal static RepositoryItemButtonEdit ListenForSharedParameterEvents( this RepositoryItemButtonEdit edit, IProfileFormView view )
    {
      if ( view is ValidatableForm form )
        edit.EditValueChanged += ( sender, e ) => form.ChangeTracker.IsChanged = true;
      return edit;
    }

    /// <summary>
    /// Whether the editor shows its buttons.
    /// </summary>
    internal static RepositoryItemButtonEdit SetSupportsTrueFalseButtons( this RepositoryItemButtonEdit edit, bool supported )
    {
      edit.ShowButtons = supported;
      return edit;
    }

    /// <summary>
    /// Sets the checked list's null text to the given items, and nothing more: the first commit holds
    /// no code that adds the items or makes rows read-only by the field and value.
    /// </summary>
    internal static RepositoryItem InitializeCheckItems( this RepositoryItem item, IEnumerable<string> captions, string fieldName, SelectionScope readOnlyValue )
    {
      if ( item is RepositoryItemCheckedComboBoxEdit checkedEdit )
        checkedEdit.NullText = string.Join( ", ", captions );
      return item;
    }

    /// <summary>
    /// Sets the look-up's value and display member names to the named column, and nothing more: the
    /// first commit holds no code that gives it the column's values.
    /// </summary>
    internal static RepositoryItem InitializeCheckItemsFromColumn( this RepositoryItem item, string fieldName )
    {
      if ( item is RepositoryItemLookUpEdit lookUp )
      {
        lookUp.ValueMember = fieldName;
        lookUp.DisplayMember = fieldName;
      }
      return item;
    }

    /// <summary>
    /// The column's cells are edited in place, with no button.
    /// </summary>
    internal static GridColumn InitializeInPlaceEditor( this GridColumn column )
    {
      if ( column.ColumnEdit is RepositoryItemButtonEdit edit )
        edit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      return column;
    }
  }
}
