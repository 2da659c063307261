using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static partial class ControlBindings
    {
        /// <summary>
        /// Sets up the popup view of a grid look-up whose rows are of type T: no group panel, the
        /// auto-filter row when the rows come from the editor's data source, the given row as the
        /// editor's value and, when asked, a drop-down button on the editor.
        /// </summary>
        internal static GridView InitRevitGridLookUp<T>(this GridView view, T initObject, bool useDataSource, GridLookUpEdit dataSource,
            bool addDropDownButton, bool addUserButton)
        {
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ShowAutoFilterRow = useDataSource;
            dataSource.EditValue = initObject;
            if (addDropDownButton && dataSource.Properties.Buttons.Count == 0)
            {
                dataSource.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            }
            return view;
        }
    }
}
