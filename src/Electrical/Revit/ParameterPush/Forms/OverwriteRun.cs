using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    /// <summary>
    /// Asks how a run is assigned when some picked conduits already carry one: to the current
    /// selection, or to all the conduits of the runs they carry.
    /// </summary>
    internal sealed class OverwriteRun : XtraForm
    {
        private readonly RadioGroup OptionRadioGroup = new RadioGroup();
        private readonly SimpleButton OkButton = new SimpleButton();
        private readonly SimpleButton CancelButtonControl = new SimpleButton();

        public OverwriteRun()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 130);
            OptionRadioGroup.SetBounds(12, 12, 336, 70);
            OptionRadioGroup.Properties.Items.Add(new RadioGroupItem((ToggleState4)0, ParameterPushResources.OverwriteRunAssignCurrentSelectionOption));
            OptionRadioGroup.Properties.Items.Add(new RadioGroupItem((ToggleState4)1, ParameterPushResources.OverwriteRunAssignAllConduitsOption));
            OptionRadioGroup.EditValue = (ToggleState4)0;
            OkButton.SetBounds(192, 94, 75, 25);
            OkButton.Text = nameof(DialogResult.OK);
            OkButton.DialogResult = DialogResult.OK;
            CancelButtonControl.SetBounds(273, 94, 75, 25);
            CancelButtonControl.Text = nameof(DialogResult.Cancel);
            CancelButtonControl.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { OptionRadioGroup, OkButton, CancelButtonControl });
            AcceptButton = OkButton;
            CancelButton = CancelButtonControl;
        }

        /// <summary>
        /// The option the user picked.
        /// </summary>
        internal ToggleState4 OverwriteOption => (ToggleState4)OptionRadioGroup.EditValue;
    }
}
