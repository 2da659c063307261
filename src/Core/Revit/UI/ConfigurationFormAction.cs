using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// The action bar at the foot of a configuration dialog: OK, Cancel, Apply, Reset, Help and
    /// the other buttons a dialog shows. OK and Cancel close the dialog with their result.
    /// </summary>
    internal class ConfigurationFormAction : XtraUserControl
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel();

        public ConfigurationFormAction()
        {
            panel.Dock = DockStyle.Fill;
            panel.FlowDirection = FlowDirection.RightToLeft;
            Controls.Add(panel);
            Cancel_Button = AddButton(nameof(DialogResult.Cancel), DialogResult.Cancel);
            OKButton = AddButton(nameof(DialogResult.OK), DialogResult.OK);
            ApplyButton = AddButton("Apply", DialogResult.None);
            ResetButton = AddButton("Reset", DialogResult.None);
            SaveButton = AddButton("Save", DialogResult.None);
            ValidateButton = AddButton("Validate", DialogResult.None);
            DeleteButton = AddButton("Delete", DialogResult.None);
            DuplicateButton = AddButton("Duplicate", DialogResult.None);
            SettingsButton = AddButton("Settings", DialogResult.None);
            HelpButton = AddButton("Help", DialogResult.None);
            NextButton = AddButton("Next", DialogResult.None);
            PreviousButton = AddButton("Previous", DialogResult.None);
            AlternativeButton = AddButton(string.Empty, DialogResult.None);
            OKButton.Click += (sender, e) => Accepted?.Invoke(this, EventArgs.Empty);
            Dock = DockStyle.Bottom;
        }

        /// <summary>
        /// Raised when the user accepts with OK.
        /// </summary>
        public event EventHandler Accepted;

        public SimpleButton OKButton { get; }
        public SimpleButton Cancel_Button { get; }
        public SimpleButton ApplyButton { get; }
        public SimpleButton ResetButton { get; }
        public SimpleButton SaveButton { get; }
        public SimpleButton ValidateButton { get; }
        public SimpleButton DeleteButton { get; }
        public SimpleButton DuplicateButton { get; }
        public SimpleButton SettingsButton { get; }
        public new SimpleButton HelpButton { get; }
        public SimpleButton NextButton { get; }
        public SimpleButton PreviousButton { get; }
        public SimpleButton AlternativeButton { get; }

        public bool OkButtonVisible { get => OKButton.Visible; set => OKButton.Visible = value; }
        public bool OKButtonVisible { get => OkButtonVisible; set => OkButtonVisible = value; }
        public bool OkVisible { get => OkButtonVisible; set => OkButtonVisible = value; }
        public bool DisplayOkButton { get => OkButtonVisible; set => OkButtonVisible = value; }
        public bool OkButtonEnabled { get => OKButton.Enabled; set => OKButton.Enabled = value; }
        public bool ActionButtonEnabled { get => OkButtonEnabled; set => OkButtonEnabled = value; }
        public bool CanRun { get => OkButtonEnabled; set => OkButtonEnabled = value; }

        public bool CancelButtonVisible { get => Cancel_Button.Visible; set => Cancel_Button.Visible = value; }
        public bool CancelVisible { get => CancelButtonVisible; set => CancelButtonVisible = value; }
        public bool DisplayCancelButton { get => CancelButtonVisible; set => CancelButtonVisible = value; }

        public bool ApplyButtonVisible { get => ApplyButton.Visible; set => ApplyButton.Visible = value; }
        public bool ApplyVisible { get => ApplyButtonVisible; set => ApplyButtonVisible = value; }
        public bool IsApplyVisible { get => ApplyButtonVisible; set => ApplyButtonVisible = value; }
        public bool ShowApply { get => ApplyButtonVisible; set => ApplyButtonVisible = value; }
        public bool ApplyEnabled { get => ApplyButton.Enabled; set => ApplyButton.Enabled = value; }
        public bool IsApplyEnabled { get => ApplyEnabled; set => ApplyEnabled = value; }

        public bool ResetButtonVisible { get => ResetButton.Visible; set => ResetButton.Visible = value; }
        public bool ResetVisible { get => ResetButtonVisible; set => ResetButtonVisible = value; }
        public bool ShowResetButton { get => ResetButtonVisible; set => ResetButtonVisible = value; }
        public bool CanReset { get => ResetButtonVisible; set => ResetButtonVisible = value; }
        public bool AllowReset { get => ResetButtonVisible; set => ResetButtonVisible = value; }

        public bool HelpButtonVisible { get => HelpButton.Visible; set => HelpButton.Visible = value; }
        public bool HelpVisible { get => HelpButtonVisible; set => HelpButtonVisible = value; }
        public bool ShowHelp { get => HelpButtonVisible; set => HelpButtonVisible = value; }
        public bool ShowHelpLink { get => HelpButtonVisible; set => HelpButtonVisible = value; }
        public bool DisplayHelpButton { get => HelpButtonVisible; set => HelpButtonVisible = value; }
        public bool HelpButtonEnabled { get => HelpButton.Enabled; set => HelpButton.Enabled = value; }

        public bool SettingsButtonVisible { get => SettingsButton.Visible; set => SettingsButton.Visible = value; }
        public bool SettingsVisible { get => SettingsButtonVisible; set => SettingsButtonVisible = value; }
        public bool ShowSettings { get => SettingsButtonVisible; set => SettingsButtonVisible = value; }
        public bool ConfigureVisible { get => SettingsButtonVisible; set => SettingsButtonVisible = value; }

        public bool SaveButtonVisible { get => SaveButton.Visible; set => SaveButton.Visible = value; }
        public bool ShowSaveAsButton { get => SaveButtonVisible; set => SaveButtonVisible = value; }
        public bool ValidateButtonVisible { get => ValidateButton.Visible; set => ValidateButton.Visible = value; }
        public bool ShowValidationLink { get => ValidateButtonVisible; set => ValidateButtonVisible = value; }
        public bool AllowValidation { get => ValidateButtonVisible; set => ValidateButtonVisible = value; }
        public bool DeleteButtonVisible { get => DeleteButton.Visible; set => DeleteButton.Visible = value; }
        public bool DuplicateButtonVisible { get => DuplicateButton.Visible; set => DuplicateButton.Visible = value; }
        public bool DisplayNextButton { get => NextButton.Visible; set => NextButton.Visible = value; }
        public bool DisplayPreviousButton { get => PreviousButton.Visible; set => PreviousButton.Visible = value; }
        public bool DisplayAlternativeButton { get => AlternativeButton.Visible; set => AlternativeButton.Visible = value; }

        public bool CanImport { get; set; }
        public bool AllowImport { get => CanImport; set => CanImport = value; }
        public bool CanExport { get; set; }
        public bool AllowExport { get => CanExport; set => CanExport = value; }
        public bool ShowCaption { get; set; }
        public bool ShowViewConfiguration { get; set; }
        public bool ShowSelectionConfiguration { get; set; }
        public bool ShowGlobalConfiguration { get; set; }
        public bool ShowDocumentConfiguration { get; set; }
        public bool ShowApplicationConfiguration { get; set; }
        public bool ShowResetConfigurationPanel { get; set; }
        public bool ShowMigrateToPackagePanel { get; set; }
        public bool HotTrackUserConfigurationLocation { get; set; }
        public bool HotTrackShowUserDataDirectory { get; set; }
        public bool ScheduleViewSpecific { get; set; }
        public bool IsReload { get; set; }
        public bool Modal { get; set; } = true;
        public bool HideWhenDisabled { get; set; }

        /// <summary>
        /// Whether a change applies at once, without asking.
        /// </summary>
        public bool AutoApplyChangesNoPrompt { get; set; }

        /// <summary>
        /// Whether a change applies once the user confirms it.
        /// </summary>
        public bool AutoApplyChangesWithPrompt { get; set; }

        public bool AutoCommitApplyChangesButton { get; set; }

        public bool AutoCommitApplyChangesCheckBox { get; set; }

        /// <summary>
        /// Whether the form's size and location are kept for its next show.
        /// </summary>
        public bool SaveFormSize { get; set; } = true;

        public bool SaveFormLocation { get; set; } = true;

        /// <summary>
        /// Whether a control of the form changed since it was shown or last applied.
        /// </summary>
        public bool HasChanges { get; private set; }

        /// <summary>
        /// The form whose changes this action bar follows.
        /// </summary>
        public Form MonitoredForm { get; private set; }

        /// <summary>
        /// The action bar of the form: the one among its controls, or a new one that is not
        /// shown.
        /// </summary>
        internal static ConfigurationFormAction Configure(XtraForm form)
        {
            ConfigurationFormAction action = FindIn(form) ?? new ConfigurationFormAction();
            action.MonitoredForm = form;
            return action;
        }

        private static ConfigurationFormAction FindIn(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                ConfigurationFormAction found = control as ConfigurationFormAction ?? FindIn(control);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Follows the edits of the form's controls: a change enables Apply and, with
        /// <see cref="AutoApplyChangesNoPrompt"/>, applies at once.
        /// </summary>
        internal void MonitorFormChanges()
        {
            if (MonitoredForm == null)
            {
                return;
            }
            HasChanges = false;
            Watch(MonitoredForm);
            ApplyButton.Click += (sender, e) => HasChanges = false;
        }

        private void Watch(Control parent)
        {
            foreach (Control control in parent.Controls.Cast<Control>().Where(control => !(control is ConfigurationFormAction)))
            {
                if (control is BaseEdit edit)
                {
                    edit.EditValueChanged += OnFormChanged;
                }
                else if (control is CheckBox checkBox)
                {
                    checkBox.CheckedChanged += OnFormChanged;
                }
                else if (control is TextBoxBase || control is ListControl)
                {
                    control.TextChanged += OnFormChanged;
                }
                Watch(control);
            }
        }

        private void OnFormChanged(object sender, EventArgs e)
        {
            HasChanges = true;
            ApplyEnabled = true;
            if (AutoApplyChangesNoPrompt || (AutoApplyChangesWithPrompt && XtraMessageBox.Show(MonitoredForm, ApplyButton.Text, MonitoredForm.Text, MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                ApplyButton.PerformClick();
            }
        }

        /// <summary>
        /// Whether OK closes the dialog.
        /// </summary>
        public bool CloseOnAccept
        {
            get => OKButton.DialogResult == DialogResult.OK;
            set => OKButton.DialogResult = value ? DialogResult.OK : DialogResult.None;
        }

        private SimpleButton AddButton(string text, DialogResult result)
        {
            var button = new SimpleButton { Text = text, DialogResult = result, AutoSize = true };
            panel.Controls.Add(button);
            return button;
        }
    }
}
