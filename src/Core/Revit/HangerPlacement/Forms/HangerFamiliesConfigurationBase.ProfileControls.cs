/*
 * Copies hanger-placement settings between a configuration profile object and the form's editors,
 * in both directions. ReadControlsIntoProfile pulls every editor value into the profile,
 * substituting a Consts default when a numeric editor is empty. ShowProfileInControls pushes the
 * same fields back out, through SetEditValue for value editors and SetCheckedSilently for check
 * boxes. The two methods cover the same field set, so a value written by one round-trips through
 * the other. ApplyProfileToControls is an overridable hook with an empty body here, and Title
 * exposes a resource string.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DevExpress.XtraEditors;
using alleBex.Core.Properties;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : ValidatableForm
    {
        /// <summary>
        /// Overwrites every listed profile field from the current editor state. Numeric fields are
        /// unboxed to double, so a non-null EditValue must hold a boxed double. Enum fields are
        /// cast without a fallback, so their editors must hold a value.
        /// </summary>
        private protected void ReadControlsIntoProfile(HangerFamiliesConfigurationProfileBase profile)
        {
            profile.Name = ProfileComboBoxEdit.Text;
            profile.HangerContent = (HangerContentSelection)HangerSelectionRadioGroup.EditValue;
            // An empty editor yields the default instead of a null. For example, a null
            // SpacingTextEdit value stores Consts.DefaultSpacing in the profile.
            profile.Spacing = (double)(SpacingTextEdit.EditValue ?? Consts.DefaultSpacing);
            profile.EndDistance = (double)(FromEndTextEdit.EditValue ?? Consts.DefaultFromRodOrColumnEnd);
            profile.UnionDistance = (double)(FromUnionTextEdit.EditValue ?? Consts.DefaultFromUnistrutChannel);
            profile.StrutWidthRounding = (double)(WidthRoundingComboBoxEdit.EditValue ?? Consts.DefaultWidthRoundingInterval);
            profile.AlignHangerToBottomOfInsulation = AlignToInsulationCheckEdit.Checked;
            profile.AutoDetectHangerType = AutoDetectTypeCheckEdit.Checked;
            // When auto-detect is checked, the stored symbol id is forced to the null
            // representation whatever the lookup shows. Otherwise the lookup value is stored as a
            // string, or the null representation if the lookup is empty.
            profile.HangerFamilySymbolId = AutoDetectTypeCheckEdit.Checked ? Consts.NullValueRepresentation : HangerTypeLookUpEdit.EditValue?.ToString() ?? Consts.NullValueRepresentation;
            profile.RodHangerAttachment = (TrapezeHangerAttachment)HangerAttachmentLookUpEdit.EditValue;
            // Each tier gets a newly built StrutTierData instead of changes to the profile's
            // existing tier object, so earlier references to the old tier keep their old values.
            profile.StrutTier1 = new StrutTierData()
            {
                ContentPosition = (ContentToBearer)Tier1PositionLookUpEdit.EditValue,
                StrutSize = (TrapezeHangerStrutSize)Tier1StrutSizeLookUpEdit.EditValue,
                StrutType = (StrutType)Tier1StrutTypeRadioGroup.EditValue
            };
            profile.StrutTier2 = new StrutTierData()
            {
                ContentPosition = (ContentToBearer)Tier2PositionLookUpEdit.EditValue,
                StrutSize = (TrapezeHangerStrutSize)Tier2StrutSizeLookUpEdit.EditValue,
                StrutType = (StrutType)Tier2StrutTypeRadioGroup.EditValue
            };
            profile.StrutTier3 = new StrutTierData()
            {
                ContentPosition = (ContentToBearer)Tier3PositionLookUpEdit.EditValue,
                StrutSize = (TrapezeHangerStrutSize)Tier3StrutSizeLookUpEdit.EditValue,
                StrutType = (StrutType)Tier3StrutTypeRadioGroup.EditValue
            };
            profile.StrutTier4 = new StrutTierData()
            {
                ContentPosition = (ContentToBearer)Tier4PositionLookUpEdit.EditValue,
                StrutSize = (TrapezeHangerStrutSize)Tier4StrutSizeLookUpEdit.EditValue,
                StrutType = (StrutType)Tier4StrutTypeRadioGroup.EditValue
            };
            profile.RodGapDistance = (double)(GapDistanceTextEdit.EditValue ?? Consts.DefaultGapDistance);
            profile.BeamOffsetDistance = (double)(BeamOffsetTextEdit.EditValue ?? Consts.DefaultBeamOffset);
            profile.UseBeamClampForBeamOffset = UseBeamClampOnOffsetCheckEdit.Checked;
            // The centre-rod mode comes from the Tag of the first checked CheckEdit in the group,
            // in Controls order. First throws if none is checked, and the cast requires each Tag
            // to be a boxed RodCenterOption.
            profile.CenterRodMode = (RodCenterOption)CenterRodGroupControl.Controls.OfType<CheckEdit>().Where(x => x.Checked).Select(x => x.Tag).First();
            profile.CenterRodMinimumWidth = (double)(CenterRodMinWidthTextEdit.EditValue ?? Consts.DefaultCenterThreadedRodWidth);
            profile.HangerHardwareSize = (HardwareSize)HardwareSizeLookUpEdit.EditValue;
            profile.HighlightCollisions = HighlightClashesCheckEdit.Checked;
            profile.CollisionAdjustmentEnabled = CollisionAdjustmentCheckEdit.Checked;
            profile.CollisionAdjustmentOption = (CollisionAdjustments)CollisionPreferenceLookUpEdit.EditValue;
            profile.CollisionDetectionTolerance = (double)(ToleranceComboBoxEdit.EditValue ?? Consts.DefaultTolerance);
            profile.CollisionAdjustmentMovementInterval = (double)(MovementIntervalTextEdit.EditValue ?? Consts.DefaultMovementInterval);
            profile.CollisionAdjustmentMovementMaximum = (double)(MaximumMovementTextEdit.EditValue ?? Consts.DefaultMaximumMovement);
            profile.CollisionAdjustmentStretchInterval = (double)(StretchIntervalTextEdit.EditValue ?? Consts.DefaultStretchInterval);
            profile.CollisionAdjustmentStretchMaximum = (double)(MaximumStretchTextEdit.EditValue ?? Consts.DefaultMaximumStretch);
            profile.CollisionAdjustmentMaximumStrutLength = (double)(MaximumStrutLengthTextEdit.EditValue ?? Consts.DefaultMaximumStrutLength);
            profile.CollisionOverrideFromEnd = OverrideDistanceFromEndCheckEdit.Checked;
        }

        /// <summary>
        /// Does nothing in this class; an overriding class can supply its own profile-to-control
        /// behaviour through it.
        /// </summary>
        private protected virtual void ApplyProfileToControls(HangerFamiliesConfigurationProfileBase profile)
        {
        }
        
        /// <summary>
        /// Reverse of ReadControlsIntoProfile: each editor is set from the matching profile field.
        /// The profile's four StrutTier objects must be non-null, because each one is dereferenced
        /// below.
        /// </summary>
        private protected void ShowProfileInControls(HangerFamiliesConfigurationProfileBase profile)
        {
            HangerSelectionRadioGroup.SetEditValue(profile.HangerContent);
            SpacingTextEdit.SetEditValue(profile.Spacing);
            FromEndTextEdit.SetEditValue(profile.EndDistance);
            FromUnionTextEdit.SetEditValue(profile.UnionDistance);
            WidthRoundingComboBoxEdit.SetEditValue(profile.StrutWidthRounding);
            AlignToInsulationCheckEdit.SetCheckedSilently(profile.AlignHangerToBottomOfInsulation);
            // The lookup receives whatever id the profile stores, including the null
            // representation that ReadControlsIntoProfile writes when auto-detect was on.
            HangerTypeLookUpEdit.SetEditValue(profile.HangerFamilySymbolId);
            AutoDetectTypeCheckEdit.SetCheckedSilently(profile.AutoDetectHangerType);
            HangerAttachmentLookUpEdit.SetEditValue(profile.RodHangerAttachment);
            Tier1PositionLookUpEdit.SetEditValue(profile.StrutTier1.ContentPosition);
            Tier1StrutSizeLookUpEdit.SetEditValue(profile.StrutTier1.StrutSize);
            Tier1StrutTypeRadioGroup.SetEditValue(profile.StrutTier1.StrutType);
            Tier2PositionLookUpEdit.SetEditValue(profile.StrutTier2.ContentPosition);
            Tier2StrutSizeLookUpEdit.SetEditValue(profile.StrutTier2.StrutSize);
            Tier2StrutTypeRadioGroup.SetEditValue(profile.StrutTier2.StrutType);
            Tier3PositionLookUpEdit.SetEditValue(profile.StrutTier3.ContentPosition);
            Tier3StrutSizeLookUpEdit.SetEditValue(profile.StrutTier3.StrutSize);
            Tier3StrutTypeRadioGroup.SetEditValue(profile.StrutTier3.StrutType);
            Tier4PositionLookUpEdit.SetEditValue(profile.StrutTier4.ContentPosition);
            Tier4StrutSizeLookUpEdit.SetEditValue(profile.StrutTier4.StrutSize);
            Tier4StrutTypeRadioGroup.SetEditValue(profile.StrutTier4.StrutType);
            GapDistanceTextEdit.SetEditValue(profile.RodGapDistance);
            BeamOffsetTextEdit.SetEditValue(profile.BeamOffsetDistance);
            UseBeamClampOnOffsetCheckEdit.SetCheckedSilently(profile.UseBeamClampForBeamOffset);
            // Checks the CheckEdit whose Tag equals the profile's mode, compared by value through
            // object.Equals on the boxed enums. First throws if no CheckEdit carries that mode.
            // This line sets only the matching box to true and never clears the others.
            CenterRodGroupControl.Controls.OfType<CheckEdit>().First(x => Equals(x.Tag, profile.CenterRodMode)).SetCheckedSilently(true);
            CenterRodMinWidthTextEdit.SetEditValue(profile.CenterRodMinimumWidth);
            HardwareSizeLookUpEdit.SetEditValue(profile.HangerHardwareSize);
            HighlightClashesCheckEdit.SetCheckedSilently(profile.HighlightCollisions);
            CollisionAdjustmentCheckEdit.SetCheckedSilently(profile.CollisionAdjustmentEnabled);
            CollisionPreferenceLookUpEdit.SetEditValue(profile.CollisionAdjustmentOption);
            ToleranceComboBoxEdit.SetEditValue(profile.CollisionDetectionTolerance);
            MovementIntervalTextEdit.SetEditValue(profile.CollisionAdjustmentMovementInterval);
            MaximumMovementTextEdit.SetEditValue(profile.CollisionAdjustmentMovementMaximum);
            StretchIntervalTextEdit.SetEditValue(profile.CollisionAdjustmentStretchInterval);
            MaximumStretchTextEdit.SetEditValue(profile.CollisionAdjustmentStretchMaximum);
            MaximumStrutLengthTextEdit.SetEditValue(profile.CollisionAdjustmentMaximumStrutLength);
            OverrideDistanceFromEndCheckEdit.SetCheckedSilently(profile.CollisionOverrideFromEnd);
        }

        /// <summary>
        /// A fixed title from the resources, independent of any loaded profile.
        /// </summary>
        public string Title
        {
            get { return Resources.strTitle; }
        }
    }
}
