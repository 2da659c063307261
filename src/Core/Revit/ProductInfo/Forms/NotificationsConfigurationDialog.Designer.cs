using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Properties;

namespace alleBex.Core.Revit.ProductInfo.Forms
{
    internal sealed class NotificationsConfigurationDialog : ValidatableForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private SimpleButton NotificationsCheckNowButton;
        private GroupControl NotificationsPopupGroupControl;
        private CheckEdit NotificationsEnableCheckEdit;
        private CheckEdit NotificationsIncludeNormalPopupCheckEdit;
        private LabelControl NotificationsIntervalCheckLabelControl;
        private SpinEdit NotificationsIntervalCheckSpinEdit;

        private NotificationsConfigurationDialog()
        {
            InitializeComponent();
            NotificationsIntervalCheckSpinEdit.Properties.MinValue = new decimal(1);
            ControlBindings.SetFocus(NotificationsEnableCheckEdit);
        }

        #region CONFIGURATION

        public static bool AllebexShowForm()
        {
            // Dialog instance.
            NotificationsConfigurationDialog dialogForm = new NotificationsConfigurationDialog();
            try
            {
                dialogForm.Text = new DialogCallbacks().TitleAssembly;
                ControlBindings.ShowForm((XtraForm)dialogForm, (CommandBase2)new DialogCallbacks(), false);

                // Apply the current settings to the UI.
                dialogForm.NotificationsEnableCheckEdit.Checked = SettingsProvider.Current.Notifications.Item1;
                dialogForm.NotificationsIntervalCheckSpinEdit.Value = (decimal)SettingsProvider.Current.Notifications.Item2;
                dialogForm.NotificationsIncludeNormalPopupCheckEdit.Checked = SettingsProvider.Current.Notifications.Item3;

                if (dialogForm.ShowDialog(ActiveDocumentContext.MainWindowHandle) != DialogResult.OK) return false;

                SettingsProvider.Current.Notifications = (
                    dialogForm.NotificationsEnableCheckEdit.Checked,
                    (double)dialogForm.NotificationsIntervalCheckSpinEdit.Value,
                    dialogForm.NotificationsIncludeNormalPopupCheckEdit.Checked,
                    DateTimeProvider.Current.LastCheckTime);

                SettingsSaver.SerializeConfiguration();

                return true;
            }
            finally
            {
                dialogForm?.Dispose();
            }
        }

        #endregion

        #region CONTROL EVENT HANDLERS

        private void OnNotificationsCheckNowButtonClick(object sender, EventArgs e)
        {
            try
            {
                SettingsSaver.CheckForNotifications(true);
            }
            catch (Exception ex)
            {
                MessageDialog.Show(string.Concat(Application.ProductName, Resources.ExceptionShowInError, ex.Message), Owner);
            }
        }

        #endregion

        #region WINFORM INTERNAL CODE

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region GENERATED CODE
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationsConfigurationDialog));
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            NotificationsCheckNowButton = new SimpleButton();
            NotificationsPopupGroupControl = new GroupControl();
            NotificationsEnableCheckEdit = new CheckEdit();
            NotificationsIncludeNormalPopupCheckEdit = new CheckEdit();
            NotificationsIntervalCheckLabelControl = new LabelControl();
            NotificationsIntervalCheckSpinEdit = new SpinEdit();
            ((ISupportInitialize)NotificationsPopupGroupControl).BeginInit();
            NotificationsPopupGroupControl.SuspendLayout();
            ((ISupportInitialize)NotificationsEnableCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)NotificationsIncludeNormalPopupCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)NotificationsIntervalCheckSpinEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.CancelButtonVisible = true;
            ConfigurationFormAction.HelpButtonVisible = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.OkButtonVisible = true;
            ConfigurationFormAction.ResetButtonVisible = false;
            // 
            // NotificationsCheckNowButton
            // 
            resources.ApplyResources(NotificationsCheckNowButton, "NotificationsCheckNowButton");
            NotificationsCheckNowButton.Name = "NotificationsCheckNowButton";
            NotificationsCheckNowButton.Click += OnNotificationsCheckNowButtonClick;
            // 
            // NotificationsPopupGroupControl
            // 
            resources.ApplyResources(NotificationsPopupGroupControl, "NotificationsPopupGroupControl");
            NotificationsPopupGroupControl.Controls.Add(NotificationsEnableCheckEdit);
            NotificationsPopupGroupControl.Controls.Add(NotificationsIncludeNormalPopupCheckEdit);
            NotificationsPopupGroupControl.Controls.Add(NotificationsIntervalCheckLabelControl);
            NotificationsPopupGroupControl.Controls.Add(NotificationsIntervalCheckSpinEdit);
            NotificationsPopupGroupControl.Name = "NotificationsPopupGroupControl";
            // 
            // NotificationsEnableCheckEdit
            // 
            resources.ApplyResources(NotificationsEnableCheckEdit, "NotificationsEnableCheckEdit");
            NotificationsEnableCheckEdit.Name = "NotificationsEnableCheckEdit";
            NotificationsEnableCheckEdit.Properties.AutoWidth = true;
            NotificationsEnableCheckEdit.Properties.Caption = resources.GetString("NotificationsEnableCheckEdit.Properties.Caption");
            // 
            // NotificationsIncludeNormalPopupCheckEdit
            // 
            resources.ApplyResources(NotificationsIncludeNormalPopupCheckEdit, "NotificationsIncludeNormalPopupCheckEdit");
            NotificationsIncludeNormalPopupCheckEdit.Name = "NotificationsIncludeNormalPopupCheckEdit";
            NotificationsIncludeNormalPopupCheckEdit.Properties.AutoWidth = true;
            NotificationsIncludeNormalPopupCheckEdit.Properties.Caption = resources.GetString("NotificationsIncludeNormalPopupCheckEdit.Properties.Caption");
            // 
            // NotificationsIntervalCheckLabelControl
            // 
            resources.ApplyResources(NotificationsIntervalCheckLabelControl, "NotificationsIntervalCheckLabelControl");
            NotificationsIntervalCheckLabelControl.Name = "NotificationsIntervalCheckLabelControl";
            // 
            // NotificationsIntervalCheckSpinEdit
            // 
            resources.ApplyResources(NotificationsIntervalCheckSpinEdit, "NotificationsIntervalCheckSpinEdit");
            NotificationsIntervalCheckSpinEdit.Name = "NotificationsIntervalCheckSpinEdit";
            NotificationsIntervalCheckSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(((ButtonPredefines)resources.GetObject("NotificationsIntervalCheckSpinEdit.Properties.Buttons"))) });
            NotificationsIntervalCheckSpinEdit.Properties.MaxValue = new decimal(new int[] { 86400, 0, 0, 0 });
            // 
            // NotificationsConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(NotificationsCheckNowButton);
            Controls.Add(NotificationsPopupGroupControl);
            Controls.Add(ConfigurationFormAction);
            Name = "NotificationsConfigurationDialog";
            ((ISupportInitialize)NotificationsPopupGroupControl).EndInit();
            NotificationsPopupGroupControl.ResumeLayout(false);
            NotificationsPopupGroupControl.PerformLayout();
            ((ISupportInitialize)NotificationsEnableCheckEdit.Properties).EndInit();
            ((ISupportInitialize)NotificationsIncludeNormalPopupCheckEdit.Properties).EndInit();
            ((ISupportInitialize)NotificationsIntervalCheckSpinEdit.Properties).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
