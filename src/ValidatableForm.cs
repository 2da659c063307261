using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit
{
    /// <summary>
    /// The base of the add-in's dialogs: on load it binds the configuration, loads its file and
    /// checks its location; closed with OK it validates its controls and rules first and then
    /// runs the validated change.
    /// </summary>
    internal class ValidatableForm : XtraForm
    {
        private Container componentContainer;
        private FormValidator formValidator;

        public ValidatableForm()
        {
            Validator = new Validator(this);
        }

        // The first commit hides this value; it is not recovered.
        internal static string ValidationCaption => "";

        /// <summary>
        /// The rules checked before an OK close is let through.
        /// </summary>
        internal Validator Validator { get; }

        /// <summary>
        /// Where the dialog keeps its stored state; child dialogs shown from it take the same.
        /// </summary>
        internal string Filename { get; set; }

        /// <summary>
        /// Run in turn whenever the dialog is resized.
        /// </summary>
        internal List<Action> ResizeActions { get; } = new List<Action>();

        /// <summary>
        /// Shows the tooltips of the dialog's controls.
        /// </summary>
        internal DevExpress.Utils.ToolTipController ToolTipController { get; } = new DevExpress.Utils.ToolTipController();

        /// <summary>
        /// Whether the dialog holds changes not saved yet.
        /// </summary>
        internal FormStateTracker StateTracker { get; set; }

        /// <summary>
        /// The checks an OK close must pass besides the Validator's rules: made on first use, or
        /// set by <see cref="RegisterValidator"/>.
        /// </summary>
        internal FormValidator FormValidator => formValidator ?? (formValidator = new FormValidator(this, true));

        internal void RegisterValidator(FormValidator validator) => formValidator = validator;

        /// <summary>
        /// The dialog as the host of its configuration, whose changes it tracks.
        /// </summary>
        internal ValidatableForm ConfigurationHost => this;

        /// <summary>
        /// Whether the dialog holds changes not saved yet: the state tracker, made on first use.
        /// </summary>
        internal FormStateTracker ChangeTracker => StateTracker ?? (StateTracker = new FormStateTracker(this, false));

        /// <summary>
        /// The container of the dialog's components (timers and the like), disposed with it.
        /// </summary>
        internal IContainer Components => componentContainer ?? (componentContainer = new Container());

        /// <summary>
        /// The dialog's title, its caption and the help and icon of its command: what
        /// <see cref="IDialogSettings"/> asks of a dialog.
        /// </summary>
        public string Title => Text;

        public string Caption => Text;

        public string HelpLink => null;

        public Stream IconResource => null;

        /// <summary>
        /// Whether the dialog offers a save button.
        /// </summary>
        internal virtual bool ShowSaveButton => false;

        /// <summary>
        /// Whether the dialog offers a reload button.
        /// </summary>
        internal virtual bool ShowReloadButton => false;

        /// <summary>
        /// Whether the controls are validated before an OK close is let through.
        /// </summary>
        public virtual bool RequiresValidation => false;

        /// <summary>
        /// The selection features this dialog's selection filters offer; null for none.
        /// </summary>
        protected virtual SelectionConfigurationFeatures? SelectionFeatures => null;

        public virtual DialogResult ShowConfigurationDialog()
        {
            return ShowDialog();
        }

        /// <summary>
        /// Sets up the dialog once the shared appearance is applied.
        /// </summary>
        internal virtual void InitializeUI()
        {
        }

        /// <summary>
        /// The message of the first failing rule, or null when the dialog is valid.
        /// </summary>
        internal virtual string GetValidationMessage() => Validator.GetMessage();

        internal virtual void SaveSettings()
        {
        }

        /// <summary>
        /// Ends the dialog as accepted.
        /// </summary>
        internal virtual void Complete()
        {
            DialogResult = DialogResult.OK;
        }

        internal virtual void Reload()
        {
            LoadConfigurationFile();
            BindConfiguration();
        }

        internal virtual void RefreshView()
        {
            Refresh();
        }

        internal virtual void ReloadConfigurations()
        {
            Reload();
        }

        /// <summary>
        /// Asks the user whether unsaved changes may be discarded.
        /// </summary>
        internal virtual bool ConfirmDiscard() => MessageDialog.AskYesNo("Discard the unsaved changes?", Text);

        protected virtual void BindConfiguration()
        {
        }

        protected virtual void LoadConfigurationFile()
        {
        }

        protected virtual void CheckNetworkLocation()
        {
        }

        /// <summary>
        /// Applies what the dialog set, once its controls are valid.
        /// </summary>
        protected virtual void RunValidatedTransaction()
        {
        }

        /// <summary>
        /// Raised while the dialog is still open, when the OK button of its action bar is clicked
        /// and the dialog passes its checks.
        /// </summary>
        internal event EventHandler OkClicked;

        /// <summary>
        /// Raised when the settings button of the dialog's action bar is clicked.
        /// </summary>
        internal event EventHandler SettingsClick;

        protected override void OnLoad(EventArgs e)
        {
            foreach (ConfigurationFormAction action in Controls.OfType<ConfigurationFormAction>())
            {
                action.Accepted += (sender, args) =>
                {
                    if (Validator.Check() && FormValidator.IsValid)
                    {
                        OkClicked?.Invoke(this, args);
                    }
                };
                action.SettingsButton.Click += (sender, args) => SettingsClick?.Invoke(this, args);
            }
            BindConfiguration();
            base.OnLoad(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            foreach (Action action in ResizeActions)
            {
                action();
            }
        }

        /// <summary>
        /// Keeps the dialog open when it is closed with OK while a rule fails.
        /// </summary>
        protected void CancelIfInvalid(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && !Validator.Check())
            {
                e.Cancel = true;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (!Validator.Check() || (RequiresValidation && !ValidateChildren()) || !FormValidator.IsValid)
                {
                    e.Cancel = true;
                }
                else
                {
                    CheckNetworkLocation();
                    RunValidatedTransaction();
                }
            }
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                componentContainer?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the dialog up with its stored layout; a non-null key becomes its title, under which
        /// the layout is stored.
        /// </summary>
        internal void RestoreLayout(string key, XtraForm parent, bool configure) => this.ShowForm(key, parent, configure);

        /// <summary>
        /// Adds rules to the dialog's <see cref="Validator"/>.
        /// </summary>
        internal Validator CreateValidator() => Validator;
    }
}
