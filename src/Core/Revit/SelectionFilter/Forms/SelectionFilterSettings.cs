/*
 * Edits two user settings kept in Registry: the network file store path and the selection filter
 * reset hotkey. The constructor fills the editors from Registry, restricts hotkey input with a
 * regex mask, wires the folder browser and registers a rule that checks the hotkey against the
 * displayed values of a grid column. CheckNetworkLocation writes both editors back to Registry and
 * shows a restart message only when the path changed.
 */
using alleBex.Core.Revit.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal sealed partial class SelectionFilterSettings : ValidatableForm
    {
        #region Constructors

        public SelectionFilterSettings(GridColumn hotkeyColumn, string defaultHotKey)
        {
            InitializeComponent();

            Text = $"{Revit.Constants.CompanyTitle}{Constants.FormTitle}";

            // The default hotkey is appended to the designer text, so "Reset view hotkey:" with
            // "F5" reads "Reset view hotkey:F5".
            ResetViewHotKeyLabelControl.Text = $"{ResetViewHotKeyLabelControl.Text}{defaultHotKey}";
            NetworkLocationTextEdit.Text = Registry.PathUserSelectionFilterStore;

            ResetViewHotKeyTextEdit.Text = Registry.FilterResetHotKey;

            ResetViewHotKeyTextEdit.Properties.Mask.MaskType = MaskType.RegEx;
            ResetViewHotKeyTextEdit.Properties.Mask.EditMask = Constants.HotKeyRegExPattern;

            SettingsClick += (obj, e) => FormSettings.Apply(this, new FormSettingsOptions(this, true));

            NetworkLocationBrowseButton.Click += (obj, e) =>
            {
                // A path that is not an existing directory opens the dialog with an empty
                // selection instead.
                using (XtraFolderBrowserDialog folderBrowserDialog = new XtraFolderBrowserDialog() { Title = NetworkLocationGroupControl.Text, SelectedPath = Directory.Exists(NetworkLocationTextEdit.Text) ? NetworkLocationTextEdit.Text : "" })
                {
                    if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        NetworkLocationTextEdit.Text = folderBrowserDialog.SelectedPath;
                    }
                }
            };

            Validator
                .Validate(ResetViewHotKeyTextEdit, null)
                .Rule(c =>
                {
                    string hotkey = c.EditValue as string;
                    // Empty hotkeys, and hotkeys that match no row's displayed text in the column,
                    // yield null; the match is case-sensitive.
                    if (hotkey == null
                        || hotkey.IsNullOrEmpty()
                        || !Enumerable.Range(0, hotkeyColumn.View.RowCount).Any(row => string.Equals(hotkeyColumn.View.GetRowCellDisplayText(row, hotkeyColumn), hotkey))) return null;

                    // A match returns the hotkey itself, e.g. "F5" when some row shows "F5".
                    return string.Concat("", hotkey);
                }, ErrorType.Critical);
        }

        #endregion Constructors

        protected override void CheckNetworkLocation()
        {
            // Compared before the write below, which would otherwise make both sides equal.
            bool flag = !string.Equals(Registry.PathUserSelectionFilterStore, NetworkLocationTextEdit.Text);

            Registry.PathUserSelectionFilterStore = NetworkLocationTextEdit.Text;
            // Interpolation stores an empty string when EditValue is null.
            Registry.FilterResetHotKey = $"{ResetViewHotKeyTextEdit.EditValue}";

            if (flag)
            {
                MessageDialog.ShowMessage("Eek! Its required that the application restart for these changes to take effect.", "The application will now restart when you click OK");
            }
        }
    }
}
