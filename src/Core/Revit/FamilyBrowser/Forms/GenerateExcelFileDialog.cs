/*
 * Shows a modal dialog that asks how subcategory names should be built, asks the user to confirm,
 * and then creates a FamilyBrowserExcelFileGenerator from the chosen mode and separator. The
 * static TryGenerateExcelFile creates, shows and disposes the dialog, and the private constructor
 * ties the two check edits into one radio group.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using alleBex.Core.Revit.UI;
using alleBex.Core.Properties;

namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    internal sealed class GenerateExcelFileDialog : ValidatableForm
    {
        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.GroupControl SubcategoryNamingGroupControl;
        private DevExpress.XtraEditors.CheckEdit SubcategoryNamingConcatenateCheckEdit;
        private DevExpress.XtraEditors.CheckEdit SubcategoryNamingUseRootFolderCheckEdit;
        private DevExpress.XtraEditors.TextEdit SeparatorTextBox;

        /// <summary>
        /// Returns false, with generator left null, when the dialog is not closed with OK or the
        /// confirmation is declined. The dialog title shows the Excel file path.
        /// </summary>
        public static bool TryGenerateExcelFile(string excelFilePath, string rootFolderPath,
            out FamilyBrowserExcelFileGenerator generator)
        {
            /* Assignments */
            generator = null;

            /* Dialog */
            using GenerateExcelFileDialog dialog = new GenerateExcelFileDialog();

            /* Configure Excel file path */
            dialog.Text = excelFilePath;

            /* Execution action */
            if (dialog.ShowDialog() != DialogResult.OK) return false;
            if (!MessageDialog.Confirm(string.Format(Resources.GenerateExcelFileConfirmation, rootFolderPath), MessageIcons.Value)) return false;

            /* Parameters */
            SubcategoryNamingMode subcategoryNamingMode = dialog.SubcategoryNamingConcatenateCheckEdit.Checked
                ? SubcategoryNamingMode.Concatenate
                : SubcategoryNamingMode.UseLastSubcategoryName;

            // The separator is read and passed on unchanged whichever mode is chosen, even when
            // the root folder option leads to UseLastSubcategoryName.
            string namingSeparator = dialog.SeparatorTextBox.Text;

            /* Generator */
            generator = new(rootFolderPath, subcategoryNamingMode, namingSeparator);

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Initialization
        private GenerateExcelFileDialog()
        {
            InitializeComponent();

            // Sharing RadioGroupIndex 1 lets only one of the two options be checked at a time.
            new[] { this.SubcategoryNamingUseRootFolderCheckEdit, this.SubcategoryNamingConcatenateCheckEdit, }
                .ForEach(x => x.Properties.RadioGroupIndex = 1);

            // Starts the dialog in UseLastSubcategoryName mode.
            this.SubcategoryNamingUseRootFolderCheckEdit.Checked = true;

            ControlBindings.ShowForm(this, new GenerateExcelFileDialogLocalization(), false);
        }

        /// <summary>
        /// Captions, sizes and fonts are loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(GenerateExcelFileDialog));
            this.SubcategoryNamingGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.SubcategoryNamingConcatenateCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.SeparatorTextBox = new DevExpress.XtraEditors.TextEdit();
            this.SubcategoryNamingUseRootFolderCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            ((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingGroupControl)).BeginInit();
            this.SubcategoryNamingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingConcatenateCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeparatorTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingUseRootFolderCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // SubcategoryNamingGroupControl
            // 
            resources.ApplyResources(this.SubcategoryNamingGroupControl, "SubcategoryNamingGroupControl");
            this.SubcategoryNamingGroupControl.Controls.Add(this.SubcategoryNamingConcatenateCheckEdit);
            this.SubcategoryNamingGroupControl.Controls.Add(this.SeparatorTextBox);
            this.SubcategoryNamingGroupControl.Controls.Add(this.SubcategoryNamingUseRootFolderCheckEdit);
            this.SubcategoryNamingGroupControl.Name = "SubcategoryNamingGroupControl";
            // 
            // SubcategoryNamingConcatenateCheckEdit
            // 
            resources.ApplyResources(this.SubcategoryNamingConcatenateCheckEdit, "SubcategoryNamingConcatenateCheckEdit");
            this.SubcategoryNamingConcatenateCheckEdit.Name = "SubcategoryNamingConcatenateCheckEdit";
            this.SubcategoryNamingConcatenateCheckEdit.Properties.AutoWidth = true;
            this.SubcategoryNamingConcatenateCheckEdit.Properties.Caption = resources.GetString("resource.Caption");
            this.SubcategoryNamingConcatenateCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // SeparatorTextBox
            // 
            resources.ApplyResources(this.SeparatorTextBox, "SeparatorTextBox");
            this.SeparatorTextBox.Name = "SeparatorTextBox";
            this.SeparatorTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.SeparatorTextBox.Properties.Appearance.Options.UseFont = true;
            this.SeparatorTextBox.Properties.Appearance.Options.UseTextOptions = true;
            this.SeparatorTextBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // SubcategoryNamingUseRootFolderCheckEdit
            // 
            resources.ApplyResources(this.SubcategoryNamingUseRootFolderCheckEdit, "SubcategoryNamingUseRootFolderCheckEdit");
            this.SubcategoryNamingUseRootFolderCheckEdit.Name = "SubcategoryNamingUseRootFolderCheckEdit";
            this.SubcategoryNamingUseRootFolderCheckEdit.Properties.AutoWidth = true;
            this.SubcategoryNamingUseRootFolderCheckEdit.Properties.Caption = resources.GetString("resource.Caption1");
            this.SubcategoryNamingUseRootFolderCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ActionButtonEnabled = true;
            this.ConfigurationFormAction.AllowValidation = true;
            this.ConfigurationFormAction.HelpButtonVisible = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ResetButtonVisible = false;
            this.ConfigurationFormAction.SettingsButtonVisible = false;
            // 
            // GenerateExcelFileDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.SubcategoryNamingGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenerateExcelFileDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            ((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingGroupControl)).EndInit();
            this.SubcategoryNamingGroupControl.ResumeLayout(false);
            this.SubcategoryNamingGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingConcatenateCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeparatorTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubcategoryNamingUseRootFolderCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
