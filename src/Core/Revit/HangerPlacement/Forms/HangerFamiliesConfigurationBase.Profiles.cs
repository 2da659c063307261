using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase
    {
        /// <summary>
        /// Checks the editors of the profile being edited against the form's rules.
        /// </summary>
        private bool ValidateControls() => Validator.Check();

        /// <summary>
        /// The profile name box shows the form's icon.
        /// </summary>
        private void OnInputBoxShowing(object sender, XtraMessageShowingArgs e) => e.Form.Icon = Icon;

        /// <summary>
        /// Whether the profile is the one named in the profile combo.
        /// </summary>
        private bool IsSelectedProfile(HangerFamiliesConfigurationProfileBase profile) => profile.Name == ProfileComboBoxEdit.Text;
    }
}
