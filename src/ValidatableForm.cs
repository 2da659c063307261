using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    /// <summary>
    /// The base of the add-in's dialogs: on load it binds the configuration, loads its file and
    /// checks its location; closed with OK it validates its controls first and then runs the
    /// validated change.
    /// </summary>
    internal class ValidatableForm : XtraForm
    {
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

        protected override void OnLoad(EventArgs e)
        {
            BindConfiguration();
            LoadConfigurationFile();
            CheckNetworkLocation();
            base.OnLoad(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (RequiresValidation && !ValidateChildren())
                {
                    e.Cancel = true;
                }
                else
                {
                    RunValidatedTransaction();
                }
            }
            base.OnClosing(e);
        }
    }
}
