using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : ValidatableForm
    {
        /// <summary>
        /// Copies the editors into the profile. A blank numeric editor falls back to its Consts
        /// default. Enum editors are unboxed directly, so each must hold a value: unboxing null to
        /// an enum throws NullReferenceException.
        /// </summary>
        private protected void ReadControlsIntoProfile(HangerFamiliesConfigurationProfileBase profile)
        {
            profile.Name = ProfileComboBoxEdit.Text;
            profile.HangerSelection = (HangerContentSelection)HangerSelectionRadioGroup.EditValue;
            // The unbox only succeeds if EditValue is a boxed double. A boxed int or decimal
            // throws InvalidCastException, so the editors must be set up to yield doubles.
            profile.TrapezeSpacing = (double)(SpacingTextEdit.EditValue ?? Consts.DefaultSpacing);
            profile.FromRodOrColumnEnd = (double)(FromEndTextEdit.EditValue ?? Consts.DefaultFromRodOrColumnEnd);
            profile.FromUnistrutChannel = (double)(FromUnionTextEdit.EditValue ?? Consts.DefaultFromUnistrutChannel);
            profile.WidthRoundingInterval = (double)(WidthRoundingComboBoxEdit.EditValue ?? Consts.DefaultWidthRoundingInterval);
            profile.AlignToInsulation = AlignToInsulationCheckEdit.Checked;
            profile.AutoDetectType = AutoDetectTypeCheckEdit.Checked;
            // The ?? binds tighter than ?:, so the null fallback applies only to the lookup
            // branch. With auto-detect on, the lookup's selection is discarded and the null
            // representation is stored instead.
            profile.HangerType = AutoDetectTypeCheckEdit.Checked ? Consts.NullValueRepresentation : HangerTypeLookUpEdit.EditValue?.ToString() ?? Consts.NullValueRepresentation;
            profile.Attachment = (TrapezeHangerAttachment)HangerAttachmentLookUpEdit.EditValue;
            profile.StrutTier1 = new StrutTierData()
            {
                TierPosition = (ContentToBearer)Tier1PositionLookUpEdit.EditValue,
                StrutSize = (TrapezeHangerStrutSize)Tier1StrutSizeLookUpEdit.EditValue,
                StrutType = (StrutType)Tier1StrutTypeRadioGroup.EditValue
            };
            profile.StrutTier2 = new StrutTierData()
            {
                TierPosition = (ContentToBearer)Tier2PositionLookUpEdit.EditValue,
                StrutSize = (TrapezeHangerStrutSize)Tier2StrutSizeLookUpEdit.EditValue,
                StrutType = (StrutType)Tier2StrutTypeRadioGroup.EditValue
            };
            profile.StrutTier3 = new StrutTierData()
            {
                TierPosition = (ContentToBearer)Tier3PositionLookUpEdit.EditValue,
                StrutSize = (TrapezeHangerStrutSize)Tier3StrutSizeLookUpEdit.EditValue,
                StrutType = (StrutType)Tier3StrutTypeRadioGroup.EditValue
            };
            profile.StrutTier4 = new StrutTierData()
            {
                TierPosition = (ContentToBearer)Tier4PositionLookUpEdit.EditValue,
                StrutSize = (TrapezeHangerStrutSize)Tier4StrutSizeLookUpEdit.EditValue,
                StrutType = (StrutType)Tier4StrutTypeRadioGroup.EditValue
            };
            profile.GapDistance = (double)(GapDistanceTextEdit.EditValue ?? Consts.DefaultGapDistance);
            profile.BeamOffset = (double)(BeamOffsetTextEdit.EditValue ?? Consts.DefaultBeamOffset);
            profile.UseBeamClampOnOffset = UseBeamClampOnOffsetCheckEdit.Checked;
            // Exactly one check edit in the group is expected to be checked. First() throws
            // InvalidOperationException if none is checked, and if several are, the first in
            // Controls order wins. Its Tag must box a RodCenterOption, or the cast throws.
            profile.RodCenterOption = (RodCenterOption)CenterRodGroupControl.Controls.OfType<CheckEdit>().Where(x => x.Checked).Select(x => x.Tag).First();
            profile.MinimumCenterRodWidth = (double)(CenterRodMinWidthTextEdit.EditValue ?? Consts.DefaultCenterThreadedRodWidth);
            profile.HardwareSize = (HardwareSize)HardwareSizeLookUpEdit.EditValue;
            profile.HighlightClashes = HighlightClashesCheckEdit.Checked;
            profile.TryClashResolution = CollisionAdjustmentCheckEdit.Checked;
            profile.ResolutionPreference = (CollisionAdjustments)CollisionPreferenceLookUpEdit.EditValue;
            profile.Tolerance = (double)(ToleranceComboBoxEdit.EditValue ?? Consts.DefaultTolerance);
            profile.MovementInterval = (double)(MovementIntervalTextEdit.EditValue ?? Consts.DefaultMovementInterval);
            profile.MaximumMovement = (double)(MaximumMovementTextEdit.EditValue ?? Consts.DefaultMaximumMovement);
            profile.StretchInterval = (double)(StretchIntervalTextEdit.EditValue ?? Consts.DefaultStretchInterval);
            profile.MaximumStretch = (double)(MaximumStretchTextEdit.EditValue ?? Consts.DefaultMaximumStretch);
            profile.MaximumStrutLength = (double)(MaximumStrutLengthTextEdit.EditValue ?? Consts.DefaultMaximumStrutLength);
            profile.OverrideDistanceFromEnd = OverrideDistanceFromEndCheckEdit.Checked;
        }

        /// <summary>
        /// The base implementation does nothing, so overriding it is optional.
        /// </summary>
        private protected virtual void OnProfileChanged(HangerFamiliesConfigurationProfileBase profile)
        {
        }
        
        /// <summary>
        /// Pushes the profile into the editors. Name is not written back, so the profile combo
        /// keeps whatever text it already has.
        /// </summary>
        private protected void ShowProfileInControls(HangerFamiliesConfigurationProfileBase profile)
        {
            HangerSelectionRadioGroup.SetEditValue(profile.HangerSelection);
            SpacingTextEdit.SetEditValue(profile.TrapezeSpacing);
            FromEndTextEdit.SetEditValue(profile.FromRodOrColumnEnd);
            FromUnionTextEdit.SetEditValue(profile.FromUnistrutChannel);
            WidthRoundingComboBoxEdit.SetEditValue(profile.WidthRoundingInterval);
            AlignToInsulationCheckEdit.SetCheckedSilently(profile.AlignToInsulation);
            // HangerType is shown even when auto-detect is on. When read back, it becomes the null
            // representation in that case.
            HangerTypeLookUpEdit.SetEditValue(profile.HangerType);
            AutoDetectTypeCheckEdit.SetCheckedSilently(profile.AutoDetectType);
            HangerAttachmentLookUpEdit.SetEditValue(profile.Attachment);
            Tier1PositionLookUpEdit.SetEditValue(profile.StrutTier1.TierPosition);
            Tier1StrutSizeLookUpEdit.SetEditValue(profile.StrutTier1.StrutSize);
            Tier1StrutTypeRadioGroup.SetEditValue(profile.StrutTier1.StrutType);
            Tier2PositionLookUpEdit.SetEditValue(profile.StrutTier2.TierPosition);
            Tier2StrutSizeLookUpEdit.SetEditValue(profile.StrutTier2.StrutSize);
            Tier2StrutTypeRadioGroup.SetEditValue(profile.StrutTier2.StrutType);
            Tier3PositionLookUpEdit.SetEditValue(profile.StrutTier3.TierPosition);
            Tier3StrutSizeLookUpEdit.SetEditValue(profile.StrutTier3.StrutSize);
            Tier3StrutTypeRadioGroup.SetEditValue(profile.StrutTier3.StrutType);
            Tier4PositionLookUpEdit.SetEditValue(profile.StrutTier4.TierPosition);
            Tier4StrutSizeLookUpEdit.SetEditValue(profile.StrutTier4.StrutSize);
            Tier4StrutTypeRadioGroup.SetEditValue(profile.StrutTier4.StrutType);
            GapDistanceTextEdit.SetEditValue(profile.GapDistance);
            BeamOffsetTextEdit.SetEditValue(profile.BeamOffset);
            UseBeamClampOnOffsetCheckEdit.SetCheckedSilently(profile.UseBeamClampOnOffset);
            // The Tag is matched with object.Equals, so it must box the same enum type as
            // RodCenterOption or nothing matches. If no edit matches, First() throws.
            CenterRodGroupControl.Controls.OfType<CheckEdit>().First(x => Equals(x.Tag, profile.RodCenterOption)).SetCheckedSilently(true);
            CenterRodMinWidthTextEdit.SetEditValue(profile.MinimumCenterRodWidth);
            HardwareSizeLookUpEdit.SetEditValue(profile.HardwareSize);
            HighlightClashesCheckEdit.SetCheckedSilently(profile.HighlightClashes);
            CollisionAdjustmentCheckEdit.SetCheckedSilently(profile.TryClashResolution);
            CollisionPreferenceLookUpEdit.SetEditValue(profile.ResolutionPreference);
            ToleranceComboBoxEdit.SetEditValue(profile.Tolerance);
            MovementIntervalTextEdit.SetEditValue(profile.MovementInterval);
            MaximumMovementTextEdit.SetEditValue(profile.MaximumMovement);
            StretchIntervalTextEdit.SetEditValue(profile.StretchInterval);
            MaximumStretchTextEdit.SetEditValue(profile.MaximumStretch);
            MaximumStrutLengthTextEdit.SetEditValue(profile.MaximumStrutLength);
            OverrideDistanceFromEndCheckEdit.SetCheckedSilently(profile.OverrideDistanceFromEnd);
        }

        public string Title
        {
            get { return Resources.strTitle; }
        }
    }
}
