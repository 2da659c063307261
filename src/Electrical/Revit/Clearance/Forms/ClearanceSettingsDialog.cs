using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex.Electrical.Revit.Clearance.Forms
{
    /// <summary>
    /// Edits a copy of the clearance settings; the copy replaces the settings only when the user confirms.
    /// </summary>
    internal sealed class ClearanceSettingsDialog : XtraForm
    {
        private readonly PropertyGrid SettingsPropertyGrid = new PropertyGrid { Dock = DockStyle.Fill };
        private readonly SimpleButton OkButton = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        private readonly SimpleButton CancelButtonControl = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        private ClearanceSettingsDialog(string title, ClearanceSettings settings)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(OkButton);
            buttons.Controls.Add(CancelButtonControl);
            Controls.Add(SettingsPropertyGrid);
            Controls.Add(buttons);
            AcceptButton = OkButton;
            CancelButton = CancelButtonControl;
            SettingsPropertyGrid.SelectedObject = settings;
        }

        /// <summary>
        /// Returns false when the user cancels. Without <paramref name="placementModeEditable"/> the placement mode keeps its value.
        /// </summary>
        internal static bool ShowDialog(IWin32Window owner, CommandBase2 command, ref ClearanceSettings settings, bool placementModeEditable)
        {
            ClearanceSettings copy = SerializationHelper.Serialize(settings ?? new ClearanceSettings()).DeserializeConfiguration<ClearanceSettings>() ?? new ClearanceSettings();
            using (var dialog = new ClearanceSettingsDialog(command?.Title, copy))
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                    return false;
            }
            if (!placementModeEditable && settings != null)
                copy.PlacementMode = settings.PlacementMode;
            settings = copy;
            return true;
        }

        internal static bool TryEditSettings(IWin32Window owner, CommandBase2 command, ref ClearanceSettings settings, bool placementModeEditable) =>
            ShowDialog(owner, command, ref settings, placementModeEditable);
    }
}
