/*
 * Maps the Minerallac controls to and from a HangerFamiliesConfigurationProfile and the whole
 * dialog to and from HangerFamiliesConfigurationData. Profiles read from the controls start as the
 * default profile, so any field this form does not edit keeps its default value. The Settings
 * getter gathers the shared configuration and the profile list into one data object, and the
 * setter splits that object back into the same two parts.
 */
using System.Linq;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.HangerPlacement.Forms;

namespace alleBex.Electrical.Revit.HangerPlacement.Forms
{
    internal sealed partial class HangerFamiliesConfiguration : HangerFamiliesConfigurationBase
         ,  IConfigurable<HangerFamiliesConfigurationData>, IDialogSettings
    {        
        private HangerFamiliesConfiguration()
        {
            InitializeComponent();
        }        

        private protected override HangerFamiliesConfigurationProfileBase GetDefaultProfile()
        {
            return HangerFamiliesConfigurationProfile.GetDefaultProfile();
        }
        private protected override HangerFamiliesConfigurationProfileBase ReadProfileFromControls()
        {
            var defaultProfile = HangerFamiliesConfigurationProfile.GetDefaultProfile();
            
            defaultProfile.UseMinerallac = UseMinerallacCheckEdit.Checked;

            // A null lookup value is stored as an empty string rather than null.
            defaultProfile.MinerallacHangerType = MinerallacHangerTypeLookUpEdit.EditValue?.ToString() ?? string.Empty;
            // The unboxing cast needs the lookup to hold a HardwareSize value.
            defaultProfile.MinerallacHardwareSize = (HardwareSize)MinerallacHardwareSizeLookUpEdit.EditValue;
            // The combo may hold a boxed double, typed text or null; unreadable values keep the default.
            var maxConduitSizeValue = MinerallacMaxConduitSizeComboBoxEdit.EditValue;
            if (maxConduitSizeValue is double maxConduitSize)
                defaultProfile.MinerallacMaxConduitSize = maxConduitSize;
            else if (double.TryParse(maxConduitSizeValue?.ToString(), out var parsedMaxConduitSize))
                defaultProfile.MinerallacMaxConduitSize = parsedMaxConduitSize;

            return defaultProfile;
        }
        private protected override void ApplyProfileToControls(HangerFamiliesConfigurationProfileBase profile)
        {
            // The cast expects this project's profile subclass, not the base type.
            var mechanicalHangerProfile = (HangerFamiliesConfigurationProfile)profile;

            UseMinerallacCheckEdit.Checked = mechanicalHangerProfile.UseMinerallac;

            MinerallacHangerTypeLookUpEdit.EditValue = mechanicalHangerProfile.MinerallacHangerType;
            MinerallacHardwareSizeLookUpEdit.EditValue = mechanicalHangerProfile.MinerallacHardwareSize;
            // A double is written here, which the read path's first branch recovers directly.
            MinerallacMaxConduitSizeComboBoxEdit.EditValue = mechanicalHangerProfile.MinerallacMaxConduitSize;
        }

        public HangerFamiliesConfigurationData Settings
        {
            get
            {
                // Starts from default data, then overlays the shared configuration.
                var data = HangerFamiliesConfigurationData.GetDefaultProfile();
                GetConfiguration(data);
                SetProfileValuesFromControls();

                // Cast throws InvalidCastException if any stored profile is not a
                // HangerFamiliesConfigurationProfile.
                data.Profiles = Profiles.Cast<HangerFamiliesConfigurationProfile>().ToArray();
                return data;
            }
            set
            {
                SetConfiguration((HangerFamiliesConfigurationDataBase)value);
                // Profiles becomes a new list rather than sharing the incoming array.
                Profiles = value.Profiles.Cast<HangerFamiliesConfigurationProfileBase>().ToList();
            }
        }
    }
}
