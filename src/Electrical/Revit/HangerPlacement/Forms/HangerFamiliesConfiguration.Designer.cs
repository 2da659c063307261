using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.HangerPlacement.Forms;

namespace alleBex.Electrical.Revit.HangerPlacement.Forms
{
    partial class HangerFamiliesConfiguration
    {
        private System.ComponentModel.IContainer components;
        private GroupControl MinerallacGroupControl;
        private CheckEdit UseMinerallacCheckEdit;
        private ComboBoxEdit MinerallacMaxConduitSizeComboBoxEdit;
        private LabelControl MinerallacMaxConduitSizeLabelControl;
        private LabelControl MinerallacHardwareSizeLabelControl;
        private LabelControl MinerallacHangerTypeLabelControl;
        private LookUpEdit MinerallacHangerTypeLookUpEdit;
        private LookUpEdit MinerallacHardwareSizeLookUpEdit;

        private protected override Dictionary<ContentToBearer, string> ContentToBearerLookup { get; }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HangerFamiliesConfiguration));
            MinerallacGroupControl = new GroupControl();
            MinerallacMaxConduitSizeComboBoxEdit = new ComboBoxEdit();
            MinerallacMaxConduitSizeLabelControl = new LabelControl();
            MinerallacHardwareSizeLabelControl = new LabelControl();
            MinerallacHangerTypeLabelControl = new LabelControl();
            UseMinerallacCheckEdit = new CheckEdit();
            MinerallacHangerTypeLookUpEdit = new LookUpEdit();
            MinerallacHardwareSizeLookUpEdit = new LookUpEdit();

            ((System.ComponentModel.ISupportInitialize)CommonPlacementGroupControl).BeginInit();
            CommonPlacementGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)AlignToInsulationCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HangerSelectionGroupControl).BeginInit();
            HangerSelectionGroupControl.SuspendLayout();
            ProductOptionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)HangerSelectionRadioGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HardwareSizeGroupControl).BeginInit();
            FamilySettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)MinerallacGroupControl).BeginInit();
            MinerallacGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)MinerallacMaxConduitSizeComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)UseMinerallacCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MinerallacHangerTypeLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MinerallacHardwareSizeLookUpEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // ProductOptionsTabPage
            // 
            ProductOptionsTabPage.Controls.Add(MinerallacGroupControl);
            resources.ApplyResources(ProductOptionsTabPage, "ProductOptionsTabPage");
            // 
            // ContentPositionLabelControl
            // 
            ContentPositionLabelControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("ContentPositionLabelControl.Appearance.Font");
            ContentPositionLabelControl.Appearance.Options.UseFont = true;
            ContentPositionLabelControl.Appearance.Options.UseTextOptions = true;
            ContentPositionLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(ContentPositionLabelControl, "ContentPositionLabelControl");
            // 
            // MinerallacGroupControl
            // 
            resources.ApplyResources(MinerallacGroupControl, "MinerallacGroupControl");
            MinerallacGroupControl.Controls.Add(MinerallacMaxConduitSizeComboBoxEdit);
            MinerallacGroupControl.Controls.Add(MinerallacMaxConduitSizeLabelControl);
            MinerallacGroupControl.Controls.Add(MinerallacHardwareSizeLabelControl);
            MinerallacGroupControl.Controls.Add(MinerallacHangerTypeLabelControl);
            MinerallacGroupControl.Controls.Add(UseMinerallacCheckEdit);
            MinerallacGroupControl.Controls.Add(MinerallacHangerTypeLookUpEdit);
            MinerallacGroupControl.Controls.Add(MinerallacHardwareSizeLookUpEdit);
            MinerallacGroupControl.Name = "MinerallacGroupControl";
            // 
            // MinerallacMaxConduitSizeComboBoxEdit
            // 
            resources.ApplyResources(MinerallacMaxConduitSizeComboBoxEdit, "MinerallacMaxConduitSizeComboBoxEdit");
            MinerallacMaxConduitSizeComboBoxEdit.Name = "MinerallacMaxConduitSizeComboBoxEdit";
            MinerallacMaxConduitSizeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("MinerallacMaxConduitSizeComboBoxEdit.Properties.Buttons")) });
            // 
            // MinerallacMaxConduitSizeLabelControl
            // 
            resources.ApplyResources(MinerallacMaxConduitSizeLabelControl, "MinerallacMaxConduitSizeLabelControl");
            MinerallacMaxConduitSizeLabelControl.Name = "MinerallacMaxConduitSizeLabelControl";
            // 
            // MinerallacHardwareSizeLabelControl
            // 
            resources.ApplyResources(MinerallacHardwareSizeLabelControl, "MinerallacHardwareSizeLabelControl");
            MinerallacHardwareSizeLabelControl.Name = "MinerallacHardwareSizeLabelControl";
            // 
            // MinerallacHangerTypeLabelControl
            // 
            resources.ApplyResources(MinerallacHangerTypeLabelControl, "MinerallacHangerTypeLabelControl");
            MinerallacHangerTypeLabelControl.Name = "MinerallacHangerTypeLabelControl";
            // 
            // UseMinerallacCheckEdit
            // 
            resources.ApplyResources(UseMinerallacCheckEdit, "UseMinerallacCheckEdit");
            UseMinerallacCheckEdit.Name = "UseMinerallacCheckEdit";
            UseMinerallacCheckEdit.Properties.AutoWidth = true;
            UseMinerallacCheckEdit.Properties.Caption = resources.GetString("UseMinerallacCheckEdit.Properties.Caption");
            // 
            // MinerallacHangerTypeLookUpEdit
            // 
            resources.ApplyResources(MinerallacHangerTypeLookUpEdit, "MinerallacHangerTypeLookUpEdit");
            MinerallacHangerTypeLookUpEdit.Name = "MinerallacHangerTypeLookUpEdit";
            MinerallacHangerTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("MinerallacHangerTypeLookUpEdit.Properties.Buttons")) });
            MinerallacHangerTypeLookUpEdit.Properties.NullText = resources.GetString("MinerallacHangerTypeLookUpEdit.Properties.NullText");
            MinerallacHangerTypeLookUpEdit.Properties.ShowHeader = false;
            // 
            // MinerallacHardwareSizeLookUpEdit
            // 
            resources.ApplyResources(MinerallacHardwareSizeLookUpEdit, "MinerallacHardwareSizeLookUpEdit");
            MinerallacHardwareSizeLookUpEdit.Name = "MinerallacHardwareSizeLookUpEdit";
            MinerallacHardwareSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("MinerallacHardwareSizeLookUpEdit.Properties.Buttons")) });
            MinerallacHardwareSizeLookUpEdit.Properties.NullText = resources.GetString("MinerallacHardwareSizeLookUpEdit.Properties.NullText");
            MinerallacHardwareSizeLookUpEdit.Properties.ShowHeader = false;
            // 
            // HangerFamiliesConfiguration
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            Name = "HangerFamiliesConfiguration";
            ((System.ComponentModel.ISupportInitialize)CommonPlacementGroupControl).EndInit();
            CommonPlacementGroupControl.ResumeLayout(false);
            CommonPlacementGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)AlignToInsulationCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)HangerSelectionGroupControl).EndInit();
            HangerSelectionGroupControl.ResumeLayout(false);
            ProductOptionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)HangerSelectionRadioGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)HardwareSizeGroupControl).EndInit();
            FamilySettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)MinerallacGroupControl).EndInit();
            MinerallacGroupControl.ResumeLayout(false);
            MinerallacGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)MinerallacMaxConduitSizeComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)UseMinerallacCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)MinerallacHangerTypeLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)MinerallacHardwareSizeLookUpEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
