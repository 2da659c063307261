/*
 * Builds a configuration dialog and moves run and system-color rows in and out of its grids. The
 * constructor fills format placeholders in check-box texts, group texts and column tooltips with
 * the captions of other columns, tabs and groups, so the help text follows whatever labels the
 * designer defines. It then hands label/editor and check/color control pairs to configure and link
 * helpers, and loads lookup data from the active Revit document. The Settings property carries the
 * data: setting it binds new lists to the two grids, and reading it copies the current grid rows
 * into a new ParameterPushData.
 */
using System;
using System.Linq;

using Autodesk.Revit.DB.Electrical;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using alleBex.Core.Revit;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    internal sealed partial class ParameterPushConfiguration : ValidatableForm, IConfigurable<ParameterPushData>, IDialogSettings
    {
        public ParameterPushConfiguration()
        {
            // The designer-created controls must exist before any of the text, tooltip or
            // data-source work below can touch them.
            InitializeComponent();
            // Adding the popup container to the options tab's control collection parents it inside
            // the form.
            OptionsTabPage.Controls.Add(PatternPopupContainerControl);
            // Each of these texts holds a placeholder that takes the caption of the matching run
            // grid column, so the check box names the column it checks.
            RunIdNotAssignedCheckEdit.Text = string.Format(RunIdNotAssignedCheckEdit.Text, RunIdGridColumn.Caption);
            RunIdDoesNotExistCheckEdit.Text = string.Format(RunIdDoesNotExistCheckEdit.Text, RunIdGridColumn.Caption);
            SizeMismatchCheckEdit.Text = string.Format(SizeMismatchCheckEdit.Text, RunSizeGridColumn.Caption);
            StartMismatchCheckEdit.Text = string.Format(StartMismatchCheckEdit.Text, RunStartGridColumn.Caption);
            FinishMismatchCheckEdit.Text = string.Format(FinishMismatchCheckEdit.Text, RunFinishGridColumn.Caption);
            TypeMismatchCheckEdit.Text = string.Format(TypeMismatchCheckEdit.Text, RunTypeGridColumn.Caption);
            SystemMismatchCheckEdit.Text = string.Format(SystemMismatchCheckEdit.Text, RunSystemGridColumn.Caption);
            // This text must be formatted here, before WireSpecConduitFillGridColumn's tooltip
            // near the end of the constructor copies it into its own text.
            BaseConduitFillOnGroupControl.Text = string.Format(BaseConduitFillOnGroupControl.Text, WireSpecConduitFillGridColumn.Caption);
            // Tooltips that end in FormatNote gain an extra note from the resource table after
            // their placeholders are filled.
            RunSystemGridColumn.ToolTip = string.Format(RunSystemGridColumn.ToolTip, SystemGroupControl.Text, OptionsTabPage.Text) + FormatNote(ResourceStrings.Get(274669));
            RunIdGridColumn.ToolTip = RunIdGridColumn.ToolTip + FormatNote(ResourceStrings.Get(271402));
            RunStartGridColumn.ToolTip = RunStartGridColumn.ToolTip + FormatNote(ResourceStrings.Get(274710));
            RunFinishGridColumn.ToolTip = RunFinishGridColumn.ToolTip + FormatNote(ResourceStrings.Get(274749));
            RunParallelQuantityGridColumn.ToolTip = RunParallelQuantityGridColumn.ToolTip + FormatNote(ResourceStrings.Get(274790));
            RunSizeGridColumn.ToolTip = RunSizeGridColumn.ToolTip + FormatNote(ResourceStrings.Get(274841));
            RunTypeGridColumn.ToolTip = RunTypeGridColumn.ToolTip + FormatNote(ResourceStrings.Get(274878));
            RunFeederIdGridColumn.ToolTip = string.Format(RunFeederIdGridColumn.ToolTip, WireSpecFeederIdGridColumn.Caption, WireSpecsTabPage.Text) + FormatNote(ResourceStrings.Get(278472));
            RunWireMaterialGridColumn.ToolTip = string.Format(RunWireMaterialGridColumn.ToolTip, WireSizeMaterialGridColumn.Caption, WireSizeTabPage.Text, RunFeederIdGridColumn.Caption);
            RunWireInsulationGridColumn.ToolTip = string.Format(RunWireInsulationGridColumn.ToolTip, WireSizeInsulationGridColumn.Caption, WireSizeTabPage.Text, RunConduitFillGridColumn.Caption);
            RunWireAmperageGridColumn.ToolTip = string.Format(RunWireAmperageGridColumn.ToolTip, RunFeederIdGridColumn.Caption);
            RunWireDescriptionGridColumn.ToolTip = string.Format(RunWireDescriptionGridColumn.ToolTip, RunFeederIdGridColumn.Caption) + FormatNote(ResourceStrings.Get(278513));
            RunModeledLengthGridColumn.ToolTip = string.Format(RunModeledLengthGridColumn.ToolTip, RunParallelQuantityGridColumn.Caption);
            RunWireLengthGridColumn.ToolTip = string.Format(RunWireLengthGridColumn.ToolTip, RunModeledLengthGridColumn.Caption, RunMakeupLengthGridColumn.Caption);
            RunStatusGridColumn.ToolTip = string.Format(RunStatusGridColumn.ToolTip, StatusNameGridColumn.Caption, RunOptionsStatusGroupControl.Text, OptionsTabPage.Text) + FormatNote(ResourceStrings.Get(278353));
            RunBendAngleGridColumn.ToolTip = string.Format(RunBendAngleGridColumn.ToolTip, RunParallelQuantityGridColumn.Caption);
            ParallelRunNumberGridColumn.ToolTip = ParallelRunNumberGridColumn.ToolTip + FormatNote(ResourceStrings.Get(272916));
            ParallelRunLengthGridColumn.ToolTip = ParallelRunLengthGridColumn.ToolTip + FormatNote(ResourceStrings.Get(276296));
            ParallelRunStatusGridColumn.ToolTip = string.Format(ParallelRunStatusGridColumn.ToolTip, StatusNameGridColumn.Caption) + FormatNote(ResourceStrings.Get(278353));
            // Each label/editor or check/color pair is passed one control at a time to the same
            // configure method, so both controls of a pair get identical setup.
            new BaseControl[] { RunIdNotAssignedCheckEdit, RunIdNotAssignedColorEdit }.ForEach(ConfigureRunIdNotAssignedControl);
            new BaseControl[] { RunIdDoesNotExistCheckEdit, RunIdDoesNotExistColorEdit }.ForEach(ConfigureRunIdDoesNotExistControl);
            new BaseControl[] { SizeMismatchCheckEdit, SizeMismatchColorEdit }.ForEach(ConfigureSizeMismatchControl);
            new BaseControl[] { TypeMismatchCheckEdit, TypeMismatchColorEdit }.ForEach(ConfigureTypeMismatchControl);
            new BaseControl[] { StartMismatchCheckEdit, StartMismatchColorEdit }.ForEach(ConfigureStartMismatchControl);
            new BaseControl[] { FinishMismatchCheckEdit, FinishMismatchColorEdit }.ForEach(ConfigureFinishMismatchControl);
            new BaseControl[] { SystemMismatchCheckEdit, SystemMismatchColorEdit }.ForEach(ConfigureSystemMismatchControl);
            new BaseControl[] { MaximumFillLabelControl, MaximumFillSpinEdit }.ForEach(ConfigureMaximumFillControl);
            new BaseControl[] { WireDescriptionFormatLabelControl, WireDescriptionFormatLookUpEdit }.ForEach(ConfigureWireDescriptionFormatControl);
            EnableSystemColorsCheckEdit.ToolTip = string.Format(EnableSystemColorsCheckEdit.ToolTip, new SystemColorCommand().DisplayName);
            SystemColorNameGridColumn.ToolTip = string.Format(SystemColorNameGridColumn.ToolTip, RunScheduleTabPage.Text);
            new BaseControl[] { OnAssignRunIdLabel, StatusOnAssignLookUpEdit }.ForEach(ConfigureStatusOnAssignControl);
            StatusColorColumn.ToolTip = string.Format(StatusColorColumn.ToolTip, RunScheduleTabPage.Text, RunStatusGridColumn.Caption);
            new BaseControl[] { WireSpecMaterialLabelControl, WireSpecMaterialTextEdit }.ForEach(ConfigureWireSpecMaterialControl);
            new BaseControl[] { WireSpecStandardLabelControl, WireSpecStandardComboBoxEdit }.ForEach(ConfigureWireSpecStandardControl);
            new BaseControl[] { WireSpecInsulationLabelControl, WireSpecInsulationComboBoxEdit }.ForEach(ConfigureWireSpecInsulationControl);
            WireSpecNameGridColumn.ToolTip = string.Format(WireSpecNameGridColumn.ToolTip, WireSpecGroupControl.Text);
            WireSpecMaterialGridColumn.ToolTip = string.Format(WireSpecMaterialGridColumn.ToolTip, WireSpecGroupControl.Text, WireSpecMaterialLabelControl.Text);
            WireSpecFeederIdGridColumn.ToolTip = string.Format(WireSpecFeederIdGridColumn.ToolTip, WireSpecGroupControl.Text);
            WireSpecAmperageGridColumn.ToolTip = string.Format(WireSpecAmperageGridColumn.ToolTip, WireSpecGroupControl.Text);
            WireSpecPhaseQuantityGridColumn.ToolTip = string.Format(WireSpecPhaseQuantityGridColumn.ToolTip, WireSpecGroupControl.Text);
            WireSpecPhaseSizeGridColumn.ToolTip = string.Format(WireSpecPhaseSizeGridColumn.ToolTip, WireSizeTabPage.Text);
            WireSpecNeutralQuantityGridColumn.ToolTip = string.Format(WireSpecNeutralQuantityGridColumn.ToolTip, WireSpecGroupControl.Text);
            WireSpecNeutralSizeGridColumn.ToolTip = string.Format(WireSpecNeutralSizeGridColumn.ToolTip, WireSizeTabPage.Text);
            WireSpecGroundQuantityGridColumn.ToolTip = string.Format(WireSpecGroundQuantityGridColumn.ToolTip, WireSpecGroupControl.Text);
            WireSpecGroundSizeGridColumn.ToolTip = string.Format(WireSpecGroundSizeGridColumn.ToolTip, WireSizeTabPage.Text);
            WireSpecIsoGroundQuantityGridColumn.ToolTip = string.Format(WireSpecIsoGroundQuantityGridColumn.ToolTip, WireSpecGroupControl.Text);
            WireSpecIsoGroundSizeGridColumn.ToolTip = string.Format(WireSpecIsoGroundSizeGridColumn.ToolTip, WireSizeTabPage.Text);
            WireSpecParallelQuantityGridColumn.ToolTip = string.Format(WireSpecParallelQuantityGridColumn.ToolTip, WireSpecGroupControl.Text);
            // Four placeholders are filled here, the last being
            // BaseConduitFillOnGroupControl.Text, which already holds its formatted value at this
            // point.
            WireSpecConduitFillGridColumn.ToolTip = string.Format(WireSpecConduitFillGridColumn.ToolTip,
                                                                  WireSpecGroupControl.Text,
                                                                  WireSpecStandardLabelControl.Text,
                                                                  WireSpecInsulationLabelControl.Text,
                                                                  BaseConduitFillOnGroupControl.Text);
            // Pattern choices are the connector filter names read from the active document, so the
            // list reflects that document when the form is built.
            PatternLookUpEdit.Properties.DataSource = ConnectorFilters.GetNames(ActiveDocumentContext.Document).ToArray();
            // The lookup offers every WireDescriptionFormat value except Custom; each value is
            // keyed to its own name string. For example, three enum members including Custom give
            // a two-entry dictionary.
            WireDescriptionFormatLookUpEdit.Properties.DataSource = Enum.GetValues(typeof(WireDescriptionFormat))
                                                                        .Cast<WireDescriptionFormat>()
                                                                        .Where(x => x is not WireDescriptionFormat.Custom)
                                                                        .ToDictionary(x => x, x => x.ToString());
            WireDescriptionFormatLookUpEdit.Properties.DisplayMember = ResourceStrings.Get(4336);
            WireDescriptionFormatLookUpEdit.Properties.ValueMember = ResourceStrings.Get(4343);
            // Clearing the columns and adding one for the display member leaves the drop-down with
            // a single visible column.
            WireDescriptionFormatLookUpEdit.Properties.Columns.Clear();
            WireDescriptionFormatLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(WireDescriptionFormatLookUpEdit.Properties.DisplayMember));
            // The drop-down header is shown only when this state code returns a nonzero value.
            WireDescriptionFormatLookUpEdit.Properties.ShowHeader = StateCodes.GetValue(71404) != 0;
            // Conduit size settings are sorted by key before being copied into a dictionary of
            // arrays, so each size list is a copy taken at construction.
            StandardConduitSizes = ConduitSizeSettings.GetConduitSizeSettings(ActiveDocumentContext.Document)
                                                      .OrderBy(x => x.Key)
                                                      .ToDictionary(x => x.Key, x => x.Value.ToArray());
            // Distribution system type names from the document's electrical settings, sorted
            // alphabetically.
            DistributionSystemNames = ElectricalSetting.GetElectricalSettings(ActiveDocumentContext.Document)
                                                       .DistributionSysTypes
                                                       .Cast<DistributionSysType>()
                                                       .Select(x => x.Name)
                                                       .OrderBy(x => x)
                                                       .ToArray();
            // Taken from the dictionary built above, so the names keep its key order; this line
            // depends on StandardConduitSizes being set first.
            StandardConduitSizeNames = StandardConduitSizes.Keys.ToArray();
            // The standard combo box is cleared before filling, so its items are exactly the
            // catalog names.
            WireSpecStandardComboBoxEdit.Properties.Items.Clear();
            WireSpecStandardComboBoxEdit.Properties.Items.AddRange(GetCatalogNames());
            // Each check box is paired with the color editor for the same highlight condition;
            // every pair is handed to LinkColorEditToCheckEdit.
            var conditions = new (CheckEdit, ColorEdit)[]
                             {
                                 (RunIdDoesNotExistCheckEdit, RunIdDoesNotExistColorEdit),
                                 (RunIdNotAssignedCheckEdit, RunIdNotAssignedColorEdit),
                                 (SizeMismatchCheckEdit, SizeMismatchColorEdit),
                                 (StartMismatchCheckEdit, StartMismatchColorEdit),
                                 (FinishMismatchCheckEdit, FinishMismatchColorEdit),
                                 (TypeMismatchCheckEdit, TypeMismatchColorEdit),
                                 (SystemMismatchCheckEdit, SystemMismatchColorEdit)
                             };

            conditions.ForEach(LinkColorEditToCheckEdit);
            // The automatic push check box gets its tooltip through ToolTipSource, with one
            // resource string as its argument.
            ControlBindings.AttachToolTip(AutomaticallyPushCheckEdit, ToolTipSource, AutomaticallyPushCheckEdit, new[] { ResourceStrings.Get(276712) });
            // These two description providers are registered, not called, so their text is
            // produced on request.
            DeferredTexts.Register(GetConduitFillOnGroupDescription);
            DeferredTexts.Register(GetConduitFillOnIndividualSelectsDescription);
        }

        /// <summary>
        /// Reading and writing this property is how settings pass into and out of the dialog
        /// through IConfigurable.
        /// </summary>
        public ParameterPushData Settings
        {
            // Each read builds new arrays from the grids' current rows, so later grid edits do not
            // change a value already returned. A grid with no data source yields an empty array; a
            // data source that is not an enumerable of the expected row type makes the cast throw.
            get => new ParameterPushData
            {
                Runs = ((System.Collections.Generic.IEnumerable<ParameterPushRunData>)RunGridControl.DataSource ?? Enumerable.Empty<ParameterPushRunData>()).ToArray(),
                SystemColors = ((System.Collections.Generic.IEnumerable<SystemColorData>)SystemColorGridControl.DataSource ?? Enumerable.Empty<SystemColorData>()).ToArray()
            };
            set
            {
                // Wrapping the rows in a BindingList lets the grids show added and removed rows.
                // value, value.Runs and value.SystemColors must be non-null, because ToList throws
                // on a null sequence.
                RunGridControl.DataSource = new System.ComponentModel.BindingList<ParameterPushRunData>(value.Runs.ToList());
                SystemColorGridControl.DataSource = new System.ComponentModel.BindingList<SystemColorData>(value.SystemColors.ToList());
            }
        }
    }
}
