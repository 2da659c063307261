/*
 * Keeps a list of named hanger profiles, lets the user create, rename, copy and delete them from
 * bar buttons and a profile combo box, and moves settings between the selected profile and the
 * editor controls. Before the selection changes, OnProfileChanging validates the controls and
 * writes them into the outgoing profile. After it changes, OnProfileSelectionChanged loads the
 * matching profile, or the default one, into the controls. SetConfiguration and GetConfiguration
 * convert the clash colour and 3D view name between stored data and controls. Derived forms supply
 * the concrete profile type by overriding GetDefaultProfile and ReadProfileFromControls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.Settings;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : ValidatableForm
    {
        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.GroupControl ProfileGroupControl;
        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar ProfileBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem NewProfileButtonItem;
        private DevExpress.XtraBars.BarButtonItem RenameProfileButtonItem;
        private DevExpress.XtraBars.BarButtonItem CopyProfileButtonItem;
        private DevExpress.XtraBars.BarButtonItem DeleteProfileButtonItem;
        private DevExpress.XtraEditors.ComboBoxEdit ProfileComboBoxEdit;
        private DevExpress.XtraBars.StandaloneBarDockControl ProfileBarDockControl;
        private DevExpress.XtraEditors.GroupControl ClashSettingsGroupControl;
        private DevExpress.XtraEditors.ColorEdit ClashHighlightColorEdit;
        private DevExpress.XtraTab.XtraTabPage PlacementTabPage;
        protected DevExpress.XtraEditors.GroupControl CommonPlacementGroupControl;
        protected DevExpress.XtraEditors.CheckEdit AlignToInsulationCheckEdit;
        protected DevExpress.XtraEditors.LabelControl SpacingLabelControl;
        private DevExpress.XtraEditors.TextEdit SpacingTextEdit;
        protected DevExpress.XtraEditors.LabelControl FromEndLabelControl;
        private DevExpress.XtraEditors.TextEdit FromEndTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit WidthRoundingComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl WidthRoundingLabelControl;
        protected DevExpress.XtraEditors.GroupControl HangerSelectionGroupControl;
        private DevExpress.XtraEditors.GroupControl HangerTypeGroupControl;
        private DevExpress.XtraEditors.LabelControl HangerAttachmentLabelControl;
        private DevExpress.XtraEditors.LookUpEdit HangerTypeLookUpEdit;
        private DevExpress.XtraEditors.CheckEdit AutoDetectTypeCheckEdit;
        private DevExpress.XtraEditors.LookUpEdit HangerAttachmentLookUpEdit;
        private DevExpress.XtraEditors.GroupControl StrutConfigurationGroupControl;
        private DevExpress.XtraEditors.RadioGroup Tier1StrutTypeRadioGroup;
        private DevExpress.XtraEditors.RadioGroup Tier2StrutTypeRadioGroup;
        private DevExpress.XtraEditors.RadioGroup Tier3StrutTypeRadioGroup;
        private DevExpress.XtraEditors.RadioGroup Tier4StrutTypeRadioGroup;
        private DevExpress.XtraEditors.PictureEdit StrutBackToBackPictureEdit;
        private DevExpress.XtraEditors.PictureEdit StrutInvertedPictureEdit;
        private DevExpress.XtraEditors.PictureEdit StrutStandardPictureEdit;
        private DevExpress.XtraEditors.LabelControl StrutSizeLabelControl;
        private DevExpress.XtraEditors.LabelControl StrutTypeLabelControl;
        private DevExpress.XtraEditors.LabelControl Tier4LabelControl;
        private DevExpress.XtraEditors.LabelControl Tier3LabelControl;
        private DevExpress.XtraEditors.LabelControl Tier2LabelControl;
        private DevExpress.XtraEditors.LabelControl Tier1LabelControl;
        private DevExpress.XtraEditors.LookUpEdit Tier4StrutSizeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier3StrutSizeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier2StrutSizeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier1StrutSizeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier1PositionLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier2PositionLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier3PositionLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit Tier4PositionLookUpEdit;
        private DevExpress.XtraEditors.GroupControl RodConfigurationGroupControl;
        private DevExpress.XtraEditors.CheckEdit UseBeamClampOnOffsetCheckEdit;
        private DevExpress.XtraEditors.LabelControl BeamOffsetLabelControl;
        private DevExpress.XtraEditors.TextEdit BeamOffsetTextEdit;
        private DevExpress.XtraEditors.LabelControl GapDistanceLabelControl;
        private DevExpress.XtraEditors.TextEdit GapDistanceTextEdit;
        private DevExpress.XtraEditors.GroupControl CenterRodGroupControl;
        private DevExpress.XtraEditors.TextEdit CenterRodMinWidthTextEdit;
        private DevExpress.XtraEditors.CheckEdit CenterRodMinWidthCheckEdit;
        private DevExpress.XtraEditors.CheckEdit CenterRodAllHangerCheckEdit;
        private DevExpress.XtraEditors.CheckEdit CenterRodNoneCheckEdit;
        private DevExpress.XtraTab.XtraTabPage CollisionDetectionTabPage;
        private DevExpress.XtraEditors.GroupControl CollisionAdjustmentGroupControl;
        private DevExpress.XtraEditors.LabelControl MaximumStrutLengthLabelControl;
        private DevExpress.XtraEditors.TextEdit MaximumStrutLengthTextEdit;
        private DevExpress.XtraEditors.LabelControl MaximumStretchLabelControl;
        private DevExpress.XtraEditors.TextEdit MaximumStretchTextEdit;
        private DevExpress.XtraEditors.LabelControl StretchIntervalLabelControl;
        private DevExpress.XtraEditors.TextEdit StretchIntervalTextEdit;
        private DevExpress.XtraEditors.LabelControl MaximumMovementLabelControl;
        private DevExpress.XtraEditors.TextEdit MaximumMovementTextEdit;
        private DevExpress.XtraEditors.LabelControl MovementIntervalLabelControl;
        private DevExpress.XtraEditors.LabelControl ToleranceLabelControl;
        private DevExpress.XtraEditors.LookUpEdit CollisionPreferenceLookUpEdit;
        private DevExpress.XtraEditors.LabelControl CollisionPreferenceLabelControl;
        private DevExpress.XtraEditors.CheckEdit CollisionAdjustmentCheckEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ToleranceComboBoxEdit;
        private DevExpress.XtraEditors.TextEdit MovementIntervalTextEdit;
        protected DevExpress.XtraTab.XtraTabPage ProductOptionsTabPage;
        private DevExpress.XtraTab.XtraTabControl TabControl;
        protected DevExpress.XtraEditors.RadioGroup HangerSelectionRadioGroup;
        protected DevExpress.XtraEditors.GroupControl HardwareSizeGroupControl;
        private DevExpress.XtraEditors.LookUpEdit HardwareSizeLookUpEdit;
        private DevExpress.XtraEditors.CheckEdit OverrideDistanceFromEndCheckEdit;
        protected DevExpress.XtraEditors.LabelControl ContentPositionLabelControl;
        protected DevExpress.XtraTab.XtraTabPage FamilySettingsTabPage;
        private DevExpress.XtraEditors.TextEdit FromUnionTextEdit;
        private DevExpress.XtraEditors.LabelControl FromUnionLabelControl;
        private DevExpress.XtraEditors.CheckEdit HighlightClashesCheckEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ClashViewComboBoxEdit;
        private DevExpress.XtraEditors.GroupControl ClashColorGroupControl;
        private DevExpress.XtraEditors.GroupControl ClashViewGroupControl;

        /// <summary>
        /// Holds the profiles shown in the combo box. Its order is unrelated to the sorted combo
        /// order, so positions always come from TryGetSelectedProfileIndex.
        /// </summary>
        private protected List<HangerFamiliesConfigurationProfileBase> Profiles { get; set; }
        /// <summary>
        /// A one-shot flag. When set, the next OnProfileChanging call clears it and returns without
        /// validating or saving.
        /// </summary>
        private                   bool                            SkipValidation  { get; set; }

        private protected Dictionary<HardwareSize, string>      HangerSizeLookup          { get; }
        /// <summary>
        /// Virtual, so derived forms can supply their own content-to-bearer text table.
        /// </summary>
        private protected virtual Dictionary<ContentToBearer, string> ContentToBearerLookup { get; }

        /// <summary>
        /// Maps stored 3D view tokens to the text shown in ClashViewComboBoxEdit. SetConfiguration
        /// reads it by key and GetConfiguration reads it by value.
        /// </summary>
        private Dictionary<string, string> ClashView3dSelections { get; }

        protected HangerFamiliesConfigurationBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True only while the tabs are enabled and a profile name is showing. With no profile
        /// there is nothing to validate or save into.
        /// </summary>
        private bool ValidationRequired
        {
            get
            {
                if (TabControl.Enabled)
                {
                    return !string.IsNullOrEmpty(ProfileComboBoxEdit.Text);
                }

                return false;
            }
        }

        protected override SelectionConfigurationFeatures? SelectionFeatures =>
            SelectionConfigurationFeatures.MEPCurve;

        /// <summary>
        /// Runs before the profile selection changes. Setting e.Cancel keeps the current profile
        /// selected when its controls hold invalid values.
        /// </summary>
        private void OnProfileChanging(object? sender, ChangingEventArgs? e)
        {
            if (!ValidationRequired || SkipValidation)
            {
                // Clearing the flag here means a single SetProfile-free change is skipped, not
                // every later one.
                SkipValidation = false;
                return;
            }

            // The non-short-circuit | runs ValidateControls even when the change is already
            // cancelled, and keeps an earlier cancel in force. The code assumes e is not null.
            e!.Cancel = e.Cancel | !ValidateControls();
            if (!e.Cancel)
            {
                // Saves the outgoing profile's edits before the new selection replaces the control
                // values.
                SetProfileValuesFromControls();
            }
        }

        private void OnProfileSelectionChanged(object? sender, EventArgs? eventArgs)
        {
            // Tabs are enabled only while a name is shown. This also makes ValidationRequired
            // false when the combo is empty, such as after a delete.
            TabControl.Enabled = !string.IsNullOrEmpty(ProfileComboBoxEdit.Text);
            // With no matching profile, the default profile is shown. In this base class that
            // default is null.
            HangerFamiliesConfigurationProfileBase hangerFamiliesConfigurationProfileBase = TryGetSelectedProfileIndex(out var index)
                ? Profiles[index]
                : GetDefaultProfile();

            ShowProfileInControls(hangerFamiliesConfigurationProfileBase);
            ApplyProfileToControls(hangerFamiliesConfigurationProfileBase);
        }

        /// <summary>
        /// Builds a new profile object from the controls and puts it in place of the selected
        /// entry, rather than editing the existing object.
        /// </summary>
        protected void SetProfileValuesFromControls()
        {
            HangerFamiliesConfigurationProfileBase hangerFamiliesConfigurationProfileBase = ReadProfileFromControls();
            ReadControlsIntoProfile(hangerFamiliesConfigurationProfileBase);

            // With no selected profile, the profile just read is dropped and Profiles stays
            // unchanged.
            if (TryGetSelectedProfileIndex(out var index) == false) return;
            Profiles[index] = hangerFamiliesConfigurationProfileBase;
        }

        /// <summary>
        /// Rebuilds the combo items from the profile names and selects profileName. A name not in
        /// the list, such as string.Empty, leaves the combo blank.
        /// </summary>
        private void PopulateProfileNames(string profileName)
        {
            var comboBoxItem = Profiles.Select(profile => profile.Name).ToArray();

            ProfileComboBoxEdit.Properties.Items.Clear();
            ProfileComboBoxEdit.Properties.Items.AddRange(comboBoxItem);
            // Sorting orders the display alphabetically. Indexes into Profiles are still found by
            // TryGetSelectedProfileIndex, not by combo position.
            ProfileComboBoxEdit.Properties.Sorted = true;
            ProfileComboBoxEdit.Text = comboBoxItem.Contains(profileName) ? profileName : "";
        }

        private void OnProfileButtonClick(object? sender, ItemClickEventArgs? e)
        {
            // Holds the selected index used by the Delete branch and by whichever post-process
            // method the switch below chooses.
            var profileSelectedPredicate = new ProfileSelectedPredicate(this);

            // With no profile selected, only New can go ahead. Delete, Rename and Copy need an
            // index into Profiles and return here.
            if (!TryGetSelectedProfileIndex(out profileSelectedPredicate.currentlySelectedProfileIndex))
            {
                var ribbonItem = e!.Item;
                var buttonItems = new BarItem[]
                    { DeleteProfileButtonItem, RenameProfileButtonItem, CopyProfileButtonItem };

                if (ribbonItem != null && buttonItems.Contains(ribbonItem)) return;
            }

            if (e!.Item == DeleteProfileButtonItem)
            {
                // The confirmation text is formatted with the group caption, and the dialog title
                // is the clicked button's caption.
                if (MessageDialog.Confirm(string.Format(SharedInstanceHolder066.Get(), ProfileGroupControl.Text), e.Item.Caption))
                {
                    Profiles.RemoveAt(profileSelectedPredicate.currentlySelectedProfileIndex);
                    // Set before PopulateProfileNames clears the selection, so the resulting
                    // change does not validate or write controls into the profile that was just
                    // removed.
                    SkipValidation = true;
                    PopulateProfileNames(string.Empty);
                }
                return;
            }

            ProfileComboBoxEdit.Focus();
            if (!ValidateControls()) return;

            var inputBoxArgs = new XtraInputBoxArgs();
            inputBoxArgs.Owner   = this;
            inputBoxArgs.Caption = e.Item.Caption;
            inputBoxArgs.Showing += OnInputBoxShowing;

            Action<string>? postProcessAction0 = default;
            switch (e.Item)
            {
                case not null when e.Item == NewProfileButtonItem:
                    inputBoxArgs.Prompt = $"Profile {ProfileGroupControl.Text}";
                    postProcessAction0  = profileSelectedPredicate.AddProfileAndGetIndexForPostProcess;
                    break;
                // Rename with no name in the combo falls through to the default case and does
                // nothing.
                case not null when e.Item == RenameProfileButtonItem && !string.IsNullOrEmpty(ProfileComboBoxEdit.Text):
                    inputBoxArgs.Prompt          = string.Format(RenamePromptText.Get(), ProfileGroupControl.Text, ProfileComboBoxEdit.Text);
                    inputBoxArgs.DefaultResponse = ProfileComboBoxEdit.Text;
                    postProcessAction0           = profileSelectedPredicate.RenameProfileAndGetIndexForPostProcess;
                    break;
                case not null when e.Item == CopyProfileButtonItem:
                    inputBoxArgs.Prompt          = string.Format(Gimbal.Get(), ProfileGroupControl.Text, ProfileComboBoxEdit.Text);
                    // For example, copying "Standard" offers "Standard - Copy" as the new name.
                    inputBoxArgs.DefaultResponse = $"{ProfileComboBoxEdit.Text} - Copy";
                    postProcessAction0           = profileSelectedPredicate.CopyProfileAndGetIndexForPostProcess;
                    break;
                default:
                    return;
            }

            string? newName;

            // Repeats until the user cancels or enters a name no profile already has.
            while (true)
            {
                newName = XtraInputBox.Show(inputBoxArgs) as string;

                // A null result ends the command with Profiles and the controls unchanged.
                if (newName is null)
                    return;

                newName = newName.Trim();

                // The check is exact and case-sensitive and includes the selected profile. Keeping
                // the old name on Rename therefore prompts again, while "standard" is accepted
                // beside "Standard". Names are compared after trimming.
                if (!Profiles.Any(profile => profile.Name == newName)) break;
                MessageDialog.ShowWarning("This name is already taken. Please choose a different one.", string.Empty);
                // The rejected name is offered again, so the user can edit it instead of retyping
                // it.
                inputBoxArgs.DefaultResponse = newName;
            }

            // Stores the current control values in the selected profile before the action changes
            // Profiles, so those edits are not lost.
            SetProfileValuesFromControls();
            postProcessAction0(newName);
            // Reloads the combo and selects the new or renamed profile by name.
            PopulateProfileNames(newName);
        }

        private bool TryGetSelectedProfileIndex(out int index)
        {
            // FindIndex returns -1 when no profile matches, which gives false.
            index = Profiles.FindIndex(IsSelectedProfile);
            return index >= 0;
        }

        /// <summary>
        /// Loads the clash colour and 3D view name from stored data into the controls. Colours are
        /// stored as HTML colour strings.
        /// </summary>
        private protected void SetConfiguration(HangerFamiliesConfigurationDataBase inputProfileConfig)
        {
            ClashHighlightColorEdit.Color = ColorTranslator.FromHtml(inputProfileConfig.ClashHighlightColor);

            ComboBoxEdit comboBoxEdit = ClashViewComboBoxEdit;
            string? clashView = inputProfileConfig.ClashView3dName;
            string  text;

            // Only these three exact tokens are translated to display text, and the two spellings
            // that differ only in case are separate keys. Each one must be a key of
            // ClashView3dSelections, or the indexer throws KeyNotFoundException.
            if (clashView == @"{3D}" || clashView == @"{3d}" ||
                clashView == @"{3daa9090-1a43-4975-a7be-c59fb49a9392}")
            {
                text = ClashView3dSelections[inputProfileConfig.ClashView3dName];
            }
            else
            {
                // Any other stored name, including null, is shown as it is.
                text = inputProfileConfig.ClashView3dName;
            }

            comboBoxEdit.Text = text;
        }

        private protected void GetConfiguration(HangerFamiliesConfigurationDataBase outputProfileConfig)
        {
            outputProfileConfig.ClashHighlightColor = ColorTranslator.ToHtml(ClashHighlightColorEdit.Color);

            // The reverse of SetConfiguration: a 3D view's display text goes back to its stored
            // value, any other text is stored as it is.
            string text = ClashViewComboBoxEdit.Text;
            // When no value matches, FirstOrDefault returns a default pair whose Key is null, so
            // the ?? stores the text as typed.
            outputProfileConfig.ClashView3dName = ClashView3dSelections.FirstOrDefault(pair => pair.Value == text).Key ?? text;
        }

        /// <summary>
        /// The base returns null. Derived forms override this and ReadProfileFromControls to supply
        /// their own profile type.
        /// </summary>
        private protected virtual HangerFamiliesConfigurationProfileBase GetDefaultProfile() => null;

        /// <summary>
        /// Creates the profile object that SetProfileValuesFromControls fills and stores. The base
        /// returns null.
        /// </summary>
        private protected virtual HangerFamiliesConfigurationProfileBase ReadProfileFromControls() => null;

        /// <summary>
        /// Virtual, so derived forms can change how settings are copied from one profile into
        /// another.
        /// </summary>
        private protected virtual void CopyProfileSettings(
            HangerFamiliesConfigurationProfileBase source,
            HangerFamiliesConfigurationProfileBase target)
        {
            // Both type arguments are the base profile type, so the copy is carried out at that
            // declared type.
            ResourceLoader2.CopyProperties<HangerFamiliesConfigurationProfileBase, HangerFamiliesConfigurationProfileBase>(source, target);
        }
    }
}
