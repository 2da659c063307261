/*
 * A settings dialog that shows one selection-filter editor and one reset button per tool feature,
 * limits which Revit categories each editor offers, and converts between those editors and a
 * TConfig. The Settings setter loads each editor from the stored serialized filter, or from the
 * TConfig default, and writes the serialized default into the editor's Tag. The getter serializes
 * each editor and keeps only values that differ from that Tag. Tag is the shared state: the reset
 * buttons and the value-changing handler, both wired on Load, rebuild the default from it, so
 * Settings must be assigned before the user edits or resets anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using torraVex.Resources.Language;

namespace alleBex.Core.Revit.Settings.Forms
{
    using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

    /// <summary>
    /// A Form for configuring which element types can be selected by alleBex Tools
    /// </summary>
    internal sealed class SelectionConfigurationDialog<TConfig> : ValidatableForm, IConfigurable<TConfig>, IDialogSettings
        where TConfig : SelectionConfigurationDataBase, new()
    {
        private const string RequiresRestartIndicator = "*";

        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private SelectionFilterEditButton LocationAreasSelectionFilterEditButton;
        private SelectionFilterEditButton PackagesSelectionFilterEditButton;
        private SelectionFilterEditButton SpoolingSelectionFilterEditButton;
        private SelectionFilterEditButton QuickToolsSelectionFilterEditButton;
        private GroupControl SelectionFiltersGroupControl;
        private LabelControl QuickToolsLabelControl;
        private LabelControl SpoolingLabelControl;
        private LabelControl PackagesLabelControl;
        private LabelControl LocationAreasLabelControl;
        private SimpleButton QuickToolsResetButton;
        private SimpleButton SpoolingResetButton;
        private SimpleButton PackagesResetButton;
        private SimpleButton LocationAreasResetButton;
        private SimpleButton AssignLevelResetButton;
        private LabelControl AssignLevelLabelControl;
        private SelectionFilterEditButton AssignLevelSelectionFilterEditButton;
        private SimpleButton SleevesResetButton;
        private LabelControl SleevesLabelControl;
        private SelectionFilterEditButton SleevesSelectionFilterEditButton;
        private SimpleButton AlignmentResetButton;
        private LabelControl AlignmentLabelControl;
        private SelectionFilterEditButton AlignmentSelectionFilterEditButton;
        private LabelControl RestartRequiredLabelControl;
        private SimpleButton HangerPlacementResetButton;
        private LabelControl HangerPlacementLabelControl;
        private SelectionFilterEditButton HangerPlacementSelectionFilterEditButton;
        private SimpleButton QuickDimensionResetButton;
        private LabelControl QuickDimensionLabelControl;
        private SelectionFilterEditButton QuickDimensionSelectionFilterEditButton;
        private SimpleButton PlaceCouplingsResetButton;
        private SelectionFilterEditButton PlaceCouplingsSelectionFilterEdit;
        private LabelControl PlaceCouplingsLabelControl;
        private GroupControl QuickToolsGroupControl;
        private SimpleButton OffsetResetButton;
        private LabelControl OffsetLabelControl;
        private SelectionFilterEditButton OffsetSelectionFilterEdit;
        private SimpleButton SwapResetButton;
        private SelectionFilterEditButton SwapSelectionFilterEditButton;
        private LabelControl SwapLabelControl;

        /// <summary>
        /// Title, HelpLink and IconResource each create their own ValidationTarget instance when
        /// the dialog is constructed.
        /// </summary>
        public string Title { get; } = new ValidationTarget().Text;

        public string HelpLink { get; } = new ValidationTarget().HelpLink;

        public Stream IconResource { get; }
            = ConstantHolder090.GetIconResource(new ValidationTarget());

        /// <summary>
        /// Maps each feature to its editor and reset button; the Settings getter and setter and the
        /// Load wiring all loop over this map. A feature whose controls are not entered here is
        /// never loaded, saved or reset.
        /// </summary>
        private Dictionary<SelectionConfigurationFeatures, (SelectionFilterEditButton selectionFilterButton, SimpleButton resetButton)>
            FeatureSelectionFilterLookup { get; }

        public SelectionConfigurationDialog()
        {
            InitializeComponent();

            // Appends the localized text after the designer text already on the label, so the
            // label keeps its resource text as a prefix.
            RestartRequiredLabelControl.Text =
                string.Concat(RestartRequiredLabelControl.Text, $" {LocalizeEn.Resource.settings_saveToActivate}");

            // Twelve features are registered. Several controls are named ...SelectionFilterEdit
            // rather than ...SelectionFilterEditButton, but they are the same control type.
            FeatureSelectionFilterLookup = new Dictionary<SelectionConfigurationFeatures, (SelectionFilterEditButton, SimpleButton)>
            {
                {
                    SelectionConfigurationFeatures.Alignment,
                    (AlignmentSelectionFilterEditButton, AlignmentResetButton)
                },
                {
                    SelectionConfigurationFeatures.AssignLevel,
                    (AssignLevelSelectionFilterEditButton, AssignLevelResetButton)
                },
                {
                    SelectionConfigurationFeatures.HangerPlacement,
                    (HangerPlacementSelectionFilterEditButton, HangerPlacementResetButton)
                },
                {
                    SelectionConfigurationFeatures.Offset,
                    (OffsetSelectionFilterEdit, OffsetResetButton)
                },
                {
                    SelectionConfigurationFeatures.LocationAreas,
                    (LocationAreasSelectionFilterEditButton, LocationAreasResetButton)
                },
                {
                    SelectionConfigurationFeatures.Packages,
                    (PackagesSelectionFilterEditButton, PackagesResetButton)
                },
                {
                    SelectionConfigurationFeatures.QuickTools,
                    (QuickToolsSelectionFilterEditButton, QuickToolsResetButton)
                },
                {
                    SelectionConfigurationFeatures.QuickDimension,
                    (QuickDimensionSelectionFilterEditButton, QuickDimensionResetButton)
                },
                {
                    SelectionConfigurationFeatures.Sleeves,
                    (SleevesSelectionFilterEditButton, SleevesResetButton)
                },
                {
                    SelectionConfigurationFeatures.Spooling,
                    (SpoolingSelectionFilterEditButton, SpoolingResetButton)
                },
                {
                    SelectionConfigurationFeatures.PlaceCouplings,
                    (PlaceCouplingsSelectionFilterEdit, PlaceCouplingsResetButton)
                },
                {
                    SelectionConfigurationFeatures.Swap,
                    (SwapSelectionFilterEditButton, SwapResetButton)
                }
            };

            // Each AvailableCategoriesFilter delegate builds a fresh set on every call: the
            // placement-based conduit fitting categories plus that feature's extra categories. It
            // returns whether the offered category's BuiltInCategory is in the set. For example,
            // Alignment accepts OST_Sprinklers, but HangerPlacement, which only adds OST_Conduit,
            // rejects it.
            AlignmentSelectionFilterEditButton.Button.AvailableCategoriesFilter = delegate(Category f)
            {
                var cFilter = SelectionFilter.GetElectricalConduitFittingCategories_PlacementBased();
                cFilter.Add(BuiltInCategory.OST_Conduit);
                cFilter.Add(BuiltInCategory.OST_ElectricalFixtures);
                cFilter.Add(BuiltInCategory.OST_ElectricalEquipment);
                cFilter.Add(BuiltInCategory.OST_CableTray);
                cFilter.Add(BuiltInCategory.OST_CableTrayFitting);
                cFilter.Add(BuiltInCategory.OST_Sprinklers);
                cFilter.Add(BuiltInCategory.OST_PlumbingFixtures);

                return cFilter.Contains(f.ToBuiltInCategory());
            };

            HangerPlacementSelectionFilterEditButton.Button.AvailableCategoriesFilter = delegate(Category category)
            {
                var cFilter = SelectionFilter.GetElectricalConduitFittingCategories_PlacementBased();
                cFilter.Add(BuiltInCategory.OST_Conduit);

                return cFilter.Contains(category.ToBuiltInCategory());
            };

            QuickToolsSelectionFilterEditButton.Button.AvailableCategoriesFilter = delegate(Category category)
            {
                var cFilter = SelectionFilter.GetElectricalConduitFittingCategories_PlacementBased();
                cFilter.Add(BuiltInCategory.OST_Conduit);
                cFilter.Add(BuiltInCategory.OST_ElectricalFixtures);
                cFilter.Add(BuiltInCategory.OST_ElectricalEquipment);
                cFilter.Add(BuiltInCategory.OST_CableTray);
                cFilter.Add(BuiltInCategory.OST_CableTrayFitting);

                return cFilter.Contains(category.ToBuiltInCategory());
            };

            QuickDimensionSelectionFilterEditButton.Button.AvailableCategoriesFilter = delegate(Category category)
            {
                var cFilter = SelectionFilter.GetElectricalConduitFittingCategories_PlacementBased();
                cFilter.Add(BuiltInCategory.OST_Conduit);
                cFilter.Add(BuiltInCategory.OST_ElectricalFixtures);
                cFilter.Add(BuiltInCategory.OST_ElectricalEquipment);
                cFilter.Add(BuiltInCategory.OST_CableTray);
                cFilter.Add(BuiltInCategory.OST_CableTrayFitting);
                cFilter.Add(BuiltInCategory.OST_PlumbingFixtures);
                cFilter.Add(BuiltInCategory.OST_Sprinklers);

                return cFilter.Contains(category.ToBuiltInCategory());
            };

            // Sleeves is the only editor whose set adds host categories such as floors, walls,
            // structural foundations and rebar on top of the electrical ones.
            SleevesSelectionFilterEditButton.Button.AvailableCategoriesFilter = delegate(Category category)
            {
                var cFilter = SelectionFilter.GetElectricalConduitFittingCategories_PlacementBased();
                cFilter.Add(BuiltInCategory.OST_Conduit);
                cFilter.Add(BuiltInCategory.OST_ElectricalFixtures);
                cFilter.Add(BuiltInCategory.OST_ElectricalEquipment);
                cFilter.Add(BuiltInCategory.OST_CableTray);
                cFilter.Add(BuiltInCategory.OST_CableTrayFitting);
                cFilter.Add(BuiltInCategory.OST_Floors);
                cFilter.Add(BuiltInCategory.OST_Walls);
                cFilter.Add(BuiltInCategory.OST_StructuralFoundation);
                cFilter.Add(BuiltInCategory.OST_Rebar);

                return cFilter.Contains(category.ToBuiltInCategory());
            };

            PlaceCouplingsSelectionFilterEdit.Button.AvailableCategoriesFilter = delegate(Category category)
            {
                var cFilter = SelectionFilter.GetElectricalConduitFittingCategories_PlacementBased();
                cFilter.Add(BuiltInCategory.OST_Conduit);

                return cFilter.Contains(category.ToBuiltInCategory());
            };

            // Offset and Swap do not start from the shared conduit-fitting helper; they use fixed
            // sets. Offset allows only conduit and conduit fittings, and Swap also allows cable
            // tray and cable tray fittings.
            OffsetSelectionFilterEdit.Button.AvailableCategoriesFilter = delegate(Category category)
            {
                var lCategories = new HashSet<BuiltInCategory>
                {
                    BuiltInCategory.OST_Conduit,
                    BuiltInCategory.OST_ConduitFitting
                };


                return lCategories.Contains(category.ToBuiltInCategory());
            };

            SwapSelectionFilterEditButton.Button.AvailableCategoriesFilter = delegate(Category category)
            {
                var cFilter = new HashSet<BuiltInCategory>
                {
                    BuiltInCategory.OST_Conduit,
                    BuiltInCategory.OST_ConduitFitting,
                    BuiltInCategory.OST_CableTray,
                    BuiltInCategory.OST_CableTrayFitting
                };

                return cFilter.Contains(category.ToBuiltInCategory());
            };

            QuickToolsGroupControl.Text = QuickToolsCaption.GetText();
            // The group caption keeps its designer text and gets a command's text appended to it,
            // as the QuickTools label does further down.
            SelectionFiltersGroupControl.Text = string.Concat(SelectionFiltersGroupControl.Text, new ShowSelectionFilterCommand().Text);

            // Label texts are taken from the Text of command instances, so the row captions follow
            // the command names. The LocationAreas and Packages labels get extra localized
            // suffixes.
            LocationAreasLabelControl.Text = string.Concat(new PlaceFamilyCommand().Text, $" ({LocalizeEn.Resource.settingsElectrical_structuralFraming})");
            PackagesLabelControl.Text = string.Concat(new PackagesCommand().Text, $" {LocalizeEn.Resource.settings_saveToActivate}");
            SpoolingLabelControl.Text = InstanceHolder0548.GetCommand(SentinelType75.Create()).Text;
            AssignLevelLabelControl.Text = new AssignLevelCommand().Text;
            SleevesLabelControl.Text = new SleevePlacementCommand().Text;
            AlignmentLabelControl.Text = new RunAlignmentCommand().Text;
            HangerPlacementLabelControl.Text = new HangerPlacementCommand().Text;
            PlaceCouplingsLabelControl.Text = new PlaceCouplingsCommand().Text;

            QuickToolsLabelControl.Text = string.Concat(QuickToolsLabelControl.Text, QuickToolsCaption.GetText());
            QuickDimensionLabelControl.Text = new QuickDimensionCommand().Text;
            SwapLabelControl.Text = new ElementCountCommand().Text;

            // The handlers are attached in Load rather than here, so values assigned by the
            // Settings setter before the form loads do not pass through
            // SelectionFilterEditValueChanging.
            Load += SelectionConfigurationDialog_Load;
        }

        /// <summary>
        /// Runs before an editor accepts a new filter. If the new filter is the same type as the
        /// feature's default, which is rebuilt from the editor's Tag, the default itself replaces
        /// it. The editor therefore shows the full default filter, not a partial one of that type.
        /// </summary>
        private static void SelectionFilterEditValueChanging(object sender, ChangingEventArgs e)
        {
            var selectionFilterButton = (SelectionFilterEditButton)sender;

            var newValue = (SelectionFilter)e.NewValue;
            // Tag must already hold a serialized default, which only the Settings setter writes.
            var defaultValue = SelectionFilter.FromCustomSerializedString((string)selectionFilterButton.Tag);

            if (newValue.SameTypeAs(defaultValue))
            {
                e.NewValue = defaultValue;

                return;
            }

            // This branch is reached only when SameTypeAs returned false but the TypeOfFilter
            // strings still match. The new filter is kept, with the initial objects attached.
            if (string.Equals(newValue.TypeOfFilter, defaultValue.TypeOfFilter))
            {
                newValue.AttachObjectsToKeep(BuildSelectionFilter.AttachObjectsInitiate);
            }
        }

        /// <summary>
        /// The getter writes only non-default filters. The setter fills every registered editor and
        /// records each feature's default in Tag.
        /// </summary>
        public TConfig Settings
        {
            get
            {
                var config = new TConfig();

                // GetSelectionFilterName returns null for an editor still equal to its default,
                // and an empty string for a null filter; the Where drops both. For example, if
                // only Sleeves was changed, the array holds one entry, and an untouched dialog
                // yields an empty array.
                config.SelectionFeatureInformation =
                    FeatureSelectionFilterLookup
                        .Select(kvp => new FeatureSelectionInfo
                        {
                            Feature = kvp.Key,
                            SerializedSelectionFilter = GetSelectionFilterName(kvp.Value.selectionFilterButton)
                        })
                        .Where(i => !string.IsNullOrEmpty(i.SerializedSelectionFilter))
                        .ToArray();

                return config;
            }
            set
            {
                foreach (var (feature, (selectionFilterButton, _)) in FeatureSelectionFilterLookup)
                {
                    // The default comes from a fresh TConfig, not from the incoming value, so Tag
                    // always reflects the type's built-in default even when saved settings
                    // override it. The boolean result is ignored.
                    new TConfig().TryGetDefaultSelectionFilter(feature, out var defaultFilter);

                    var info = value.SelectionFeatureInformation
                        .FirstOrDefault(i => i.Feature == feature);

                    // A feature missing from the stored information, or stored with an empty
                    // string, falls back to the default filter on the next line.
                    var serializedFilter = info == null ? string.Empty : info.SerializedSelectionFilter;

                    selectionFilterButton.EditValue =
                        !string.IsNullOrEmpty(serializedFilter) ? SelectionFilter.FromCustomSerializedString(serializedFilter) : defaultFilter;
                    // Tag holds the serialized default. The reset button, the changing handler and
                    // GetSelectionFilterName all compare against or rebuild from this string.
                    selectionFilterButton.Tag = defaultFilter.ToCustomSerializedString();
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container, when one exists, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, and places the quick-tool editors inside
        /// QuickToolsGroupControl and the rest inside SelectionFiltersGroupControl. Each BeginInit
        /// and SuspendLayout at the top is paired with an EndInit and ResumeLayout at the end, so
        /// no layout runs while properties are being applied from resources.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SelectionConfigurationDialog<TConfig>));
            ConfigurationFormAction = new ConfigurationFormAction();
            LocationAreasSelectionFilterEditButton = new SelectionFilterEditButton();
            PackagesSelectionFilterEditButton = new SelectionFilterEditButton();
            SpoolingSelectionFilterEditButton = new SelectionFilterEditButton();
            QuickToolsSelectionFilterEditButton = new SelectionFilterEditButton();
            SelectionFiltersGroupControl = new GroupControl();
            QuickToolsGroupControl = new GroupControl();
            OffsetResetButton = new SimpleButton();
            OffsetLabelControl = new LabelControl();
            OffsetSelectionFilterEdit = new SelectionFilterEditButton();
            SwapResetButton = new SimpleButton();
            SwapSelectionFilterEditButton = new SelectionFilterEditButton();
            SwapLabelControl = new LabelControl();
            PlaceCouplingsResetButton = new SimpleButton();
            QuickDimensionResetButton = new SimpleButton();
            QuickDimensionLabelControl = new LabelControl();
            QuickToolsLabelControl = new LabelControl();
            QuickDimensionSelectionFilterEditButton = new SelectionFilterEditButton();
            QuickToolsResetButton = new SimpleButton();
            AssignLevelSelectionFilterEditButton = new SelectionFilterEditButton();
            PlaceCouplingsSelectionFilterEdit = new SelectionFilterEditButton();
            AssignLevelLabelControl = new LabelControl();
            PlaceCouplingsLabelControl = new LabelControl();
            AssignLevelResetButton = new SimpleButton();
            AlignmentSelectionFilterEditButton = new SelectionFilterEditButton();
            AlignmentLabelControl = new LabelControl();
            AlignmentResetButton = new SimpleButton();
            HangerPlacementResetButton = new SimpleButton();
            HangerPlacementLabelControl = new LabelControl();
            HangerPlacementSelectionFilterEditButton = new SelectionFilterEditButton();
            RestartRequiredLabelControl = new LabelControl();
            SleevesResetButton = new SimpleButton();
            SleevesLabelControl = new LabelControl();
            SleevesSelectionFilterEditButton = new SelectionFilterEditButton();
            SpoolingResetButton = new SimpleButton();
            PackagesResetButton = new SimpleButton();
            LocationAreasResetButton = new SimpleButton();
            SpoolingLabelControl = new LabelControl();
            PackagesLabelControl = new LabelControl();
            LocationAreasLabelControl = new LabelControl();
            ((ISupportInitialize)LocationAreasSelectionFilterEditButton.Button).BeginInit();
            ((ISupportInitialize)PackagesSelectionFilterEditButton.Button).BeginInit();
            ((ISupportInitialize)SpoolingSelectionFilterEditButton.Button).BeginInit();
            ((ISupportInitialize)QuickToolsSelectionFilterEditButton.Button).BeginInit();
            ((ISupportInitialize)SelectionFiltersGroupControl).BeginInit();
            SelectionFiltersGroupControl.SuspendLayout();
            ((ISupportInitialize)QuickToolsGroupControl).BeginInit();
            QuickToolsGroupControl.SuspendLayout();
            ((ISupportInitialize)OffsetSelectionFilterEdit.Button).BeginInit();
            ((ISupportInitialize)SwapSelectionFilterEditButton.Button).BeginInit();
            ((ISupportInitialize)QuickDimensionSelectionFilterEditButton.Button).BeginInit();
            ((ISupportInitialize)AssignLevelSelectionFilterEditButton.Button).BeginInit();
            ((ISupportInitialize)PlaceCouplingsSelectionFilterEdit.Button).BeginInit();
            ((ISupportInitialize)AlignmentSelectionFilterEditButton.Button).BeginInit();
            ((ISupportInitialize)HangerPlacementSelectionFilterEditButton.Button).BeginInit();
            ((ISupportInitialize)SleevesSelectionFilterEditButton.Button).BeginInit();
            SuspendLayout();
            //
            // ConfigurationFormAction
            //
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.HelpButtonVisible = true;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.OkButtonVisible = true;
            ConfigurationFormAction.ResetButtonVisible = false;
            //
            // LocationAreasSelectionFilterEditButton
            //
            resources.ApplyResources(LocationAreasSelectionFilterEditButton, "LocationAreasSelectionFilterEditButton");
            LocationAreasSelectionFilterEditButton.Name = "LocationAreasSelectionFilterEditButton";
            LocationAreasSelectionFilterEditButton.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            LocationAreasSelectionFilterEditButton.Button.ExportMode = ExportMode.DisplayText;
            LocationAreasSelectionFilterEditButton.Button.IconStream = StreamHolder2.CachedStream;
            //
            // PackagesSelectionFilterEditButton
            //
            resources.ApplyResources(PackagesSelectionFilterEditButton, "PackagesSelectionFilterEditButton");
            PackagesSelectionFilterEditButton.Name = "PackagesSelectionFilterEditButton";
            PackagesSelectionFilterEditButton.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            PackagesSelectionFilterEditButton.Button.ExportMode = ExportMode.DisplayText;
            PackagesSelectionFilterEditButton.Button.IconStream = StreamHolder2.CachedStream;
            //
            // SpoolingSelectionFilterEditButton
            //
            resources.ApplyResources(SpoolingSelectionFilterEditButton, "SpoolingSelectionFilterEditButton");
            SpoolingSelectionFilterEditButton.Name = "SpoolingSelectionFilterEditButton";
            SpoolingSelectionFilterEditButton.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            SpoolingSelectionFilterEditButton.Button.ExportMode = ExportMode.DisplayText;
            SpoolingSelectionFilterEditButton.Button.IconStream = StreamHolder2.CachedStream;
            //
            // QuickToolsSelectionFilterEditButton
            //
            resources.ApplyResources(QuickToolsSelectionFilterEditButton, "QuickToolsSelectionFilterEditButton");
            QuickToolsSelectionFilterEditButton.Name = "QuickToolsSelectionFilterEditButton";
            QuickToolsSelectionFilterEditButton.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            QuickToolsSelectionFilterEditButton.Button.ExportMode = ExportMode.DisplayText;
            QuickToolsSelectionFilterEditButton.Button.IconStream = StreamHolder2.CachedStream;
            //
            // SelectionFiltersGroupControl
            //
            resources.ApplyResources(SelectionFiltersGroupControl, "SelectionFiltersGroupControl");
            SelectionFiltersGroupControl.Controls.Add(QuickToolsGroupControl);
            SelectionFiltersGroupControl.Controls.Add(HangerPlacementResetButton);
            SelectionFiltersGroupControl.Controls.Add(HangerPlacementLabelControl);
            SelectionFiltersGroupControl.Controls.Add(HangerPlacementSelectionFilterEditButton);
            SelectionFiltersGroupControl.Controls.Add(RestartRequiredLabelControl);
            SelectionFiltersGroupControl.Controls.Add(SleevesResetButton);
            SelectionFiltersGroupControl.Controls.Add(SleevesLabelControl);
            SelectionFiltersGroupControl.Controls.Add(SleevesSelectionFilterEditButton);
            SelectionFiltersGroupControl.Controls.Add(SpoolingResetButton);
            SelectionFiltersGroupControl.Controls.Add(PackagesResetButton);
            SelectionFiltersGroupControl.Controls.Add(LocationAreasResetButton);
            SelectionFiltersGroupControl.Controls.Add(SpoolingLabelControl);
            SelectionFiltersGroupControl.Controls.Add(PackagesLabelControl);
            SelectionFiltersGroupControl.Controls.Add(LocationAreasLabelControl);
            SelectionFiltersGroupControl.Controls.Add(LocationAreasSelectionFilterEditButton);
            SelectionFiltersGroupControl.Controls.Add(PackagesSelectionFilterEditButton);
            SelectionFiltersGroupControl.Controls.Add(SpoolingSelectionFilterEditButton);
            SelectionFiltersGroupControl.Name = "SelectionFiltersGroupControl";
            //
            // QuickToolsGroupControl
            //
            resources.ApplyResources(QuickToolsGroupControl, "QuickToolsGroupControl");
            QuickToolsGroupControl.Controls.Add(OffsetResetButton);
            QuickToolsGroupControl.Controls.Add(OffsetLabelControl);
            QuickToolsGroupControl.Controls.Add(OffsetSelectionFilterEdit);
            QuickToolsGroupControl.Controls.Add(SwapResetButton);
            QuickToolsGroupControl.Controls.Add(SwapSelectionFilterEditButton);
            QuickToolsGroupControl.Controls.Add(SwapLabelControl);
            QuickToolsGroupControl.Controls.Add(PlaceCouplingsResetButton);
            QuickToolsGroupControl.Controls.Add(QuickDimensionResetButton);
            QuickToolsGroupControl.Controls.Add(QuickToolsSelectionFilterEditButton);
            QuickToolsGroupControl.Controls.Add(QuickDimensionLabelControl);
            QuickToolsGroupControl.Controls.Add(QuickToolsLabelControl);
            QuickToolsGroupControl.Controls.Add(QuickDimensionSelectionFilterEditButton);
            QuickToolsGroupControl.Controls.Add(QuickToolsResetButton);
            QuickToolsGroupControl.Controls.Add(AssignLevelSelectionFilterEditButton);
            QuickToolsGroupControl.Controls.Add(PlaceCouplingsSelectionFilterEdit);
            QuickToolsGroupControl.Controls.Add(AssignLevelLabelControl);
            QuickToolsGroupControl.Controls.Add(PlaceCouplingsLabelControl);
            QuickToolsGroupControl.Controls.Add(AssignLevelResetButton);
            QuickToolsGroupControl.Controls.Add(AlignmentSelectionFilterEditButton);
            QuickToolsGroupControl.Controls.Add(AlignmentLabelControl);
            QuickToolsGroupControl.Controls.Add(AlignmentResetButton);
            QuickToolsGroupControl.Name = "QuickToolsGroupControl";
            //
            // OffsetResetButton
            //
            resources.ApplyResources(OffsetResetButton, "OffsetResetButton");
            OffsetResetButton.Name = "OffsetResetButton";
            //
            // OffsetLabelControl
            //
            resources.ApplyResources(OffsetLabelControl, "OffsetLabelControl");
            OffsetLabelControl.Name = "OffsetLabelControl";
            //
            // OffsetSelectionFilterEdit
            //
            resources.ApplyResources(OffsetSelectionFilterEdit, "OffsetSelectionFilterEdit");
            OffsetSelectionFilterEdit.Name = "OffsetSelectionFilterEdit";
            OffsetSelectionFilterEdit.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            OffsetSelectionFilterEdit.Button.ExportMode = ExportMode.DisplayText;
            OffsetSelectionFilterEdit.Button.IconStream = StreamHolder2.CachedStream;
            //
            // SwapResetButton
            //
            resources.ApplyResources(SwapResetButton, "SwapResetButton");
            SwapResetButton.Name = "SwapResetButton";
            //
            // SwapSelectionFilterEditButton
            //
            resources.ApplyResources(SwapSelectionFilterEditButton, "SwapSelectionFilterEditButton");
            SwapSelectionFilterEditButton.Name = "SwapSelectionFilterEditButton";
            SwapSelectionFilterEditButton.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            SwapSelectionFilterEditButton.Button.ExportMode = ExportMode.DisplayText;
            SwapSelectionFilterEditButton.Button.IconStream = StreamHolder2.CachedStream;
            //
            // SwapLabelControl
            //
            resources.ApplyResources(SwapLabelControl, "SwapLabelControl");
            SwapLabelControl.Name = "SwapLabelControl";
            //
            // PlaceCouplingsResetButton
            //
            resources.ApplyResources(PlaceCouplingsResetButton, "PlaceCouplingsResetButton");
            PlaceCouplingsResetButton.Name = "PlaceCouplingsResetButton";
            //
            // QuickDimensionResetButton
            //
            resources.ApplyResources(QuickDimensionResetButton, "QuickDimensionResetButton");
            QuickDimensionResetButton.Name = "QuickDimensionResetButton";
            //
            // QuickDimensionLabelControl
            //
            resources.ApplyResources(QuickDimensionLabelControl, "QuickDimensionLabelControl");
            QuickDimensionLabelControl.Name = "QuickDimensionLabelControl";
            //
            // QuickToolsLabelControl
            //
            resources.ApplyResources(QuickToolsLabelControl, "QuickToolsLabelControl");
            QuickToolsLabelControl.Name = "QuickToolsLabelControl";
            //
            // QuickDimensionSelectionFilterEditButton
            //
            resources.ApplyResources(QuickDimensionSelectionFilterEditButton, "QuickDimensionSelectionFilterEditButton");
            QuickDimensionSelectionFilterEditButton.Name = "QuickDimensionSelectionFilterEditButton";
            QuickDimensionSelectionFilterEditButton.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            QuickDimensionSelectionFilterEditButton.Button.ExportMode = ExportMode.DisplayText;
            QuickDimensionSelectionFilterEditButton.Button.IconStream = StreamHolder2.CachedStream;
            //
            // QuickToolsResetButton
            //
            resources.ApplyResources(QuickToolsResetButton, "QuickToolsResetButton");
            QuickToolsResetButton.Name = "QuickToolsResetButton";
            //
            // AssignLevelSelectionFilterEditButton
            //
            resources.ApplyResources(AssignLevelSelectionFilterEditButton, "AssignLevelSelectionFilterEditButton");
            AssignLevelSelectionFilterEditButton.Name = "AssignLevelSelectionFilterEditButton";
            AssignLevelSelectionFilterEditButton.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            AssignLevelSelectionFilterEditButton.Button.ExportMode = ExportMode.DisplayText;
            AssignLevelSelectionFilterEditButton.Button.IconStream = StreamHolder2.CachedStream;
            //
            // PlaceCouplingsSelectionFilterEdit
            //
            resources.ApplyResources(PlaceCouplingsSelectionFilterEdit, "PlaceCouplingsSelectionFilterEdit");
            PlaceCouplingsSelectionFilterEdit.Name = "PlaceCouplingsSelectionFilterEdit";
            PlaceCouplingsSelectionFilterEdit.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            PlaceCouplingsSelectionFilterEdit.Button.ExportMode = ExportMode.DisplayText;
            PlaceCouplingsSelectionFilterEdit.Button.IconStream = StreamHolder2.CachedStream;
            //
            // AssignLevelLabelControl
            //
            resources.ApplyResources(AssignLevelLabelControl, "AssignLevelLabelControl");
            AssignLevelLabelControl.Name = "AssignLevelLabelControl";
            //
            // PlaceCouplingsLabelControl
            //
            resources.ApplyResources(PlaceCouplingsLabelControl, "PlaceCouplingsLabelControl");
            PlaceCouplingsLabelControl.Name = "PlaceCouplingsLabelControl";
            //
            // AssignLevelResetButton
            //
            resources.ApplyResources(AssignLevelResetButton, "AssignLevelResetButton");
            AssignLevelResetButton.Name = "AssignLevelResetButton";
            //
            // AlignmentSelectionFilterEditButton
            //
            resources.ApplyResources(AlignmentSelectionFilterEditButton, "AlignmentSelectionFilterEditButton");
            AlignmentSelectionFilterEditButton.Name = "AlignmentSelectionFilterEditButton";
            AlignmentSelectionFilterEditButton.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            AlignmentSelectionFilterEditButton.Button.ExportMode = ExportMode.DisplayText;
            AlignmentSelectionFilterEditButton.Button.IconStream = StreamHolder2.CachedStream;
            //
            // AlignmentLabelControl
            //
            resources.ApplyResources(AlignmentLabelControl, "AlignmentLabelControl");
            AlignmentLabelControl.Name = "AlignmentLabelControl";
            //
            // AlignmentResetButton
            //
            resources.ApplyResources(AlignmentResetButton, "AlignmentResetButton");
            AlignmentResetButton.Name = "AlignmentResetButton";
            //
            // HangerPlacementResetButton
            //
            resources.ApplyResources(HangerPlacementResetButton, "HangerPlacementResetButton");
            HangerPlacementResetButton.Name = "HangerPlacementResetButton";
            //
            // HangerPlacementLabelControl
            //
            resources.ApplyResources(HangerPlacementLabelControl, "HangerPlacementLabelControl");
            HangerPlacementLabelControl.Name = "HangerPlacementLabelControl";
            //
            // HangerPlacementSelectionFilterEditButton
            //
            resources.ApplyResources(HangerPlacementSelectionFilterEditButton, "HangerPlacementSelectionFilterEditButton");
            HangerPlacementSelectionFilterEditButton.Name = "HangerPlacementSelectionFilterEditButton";
            HangerPlacementSelectionFilterEditButton.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            HangerPlacementSelectionFilterEditButton.Button.ExportMode = ExportMode.DisplayText;
            HangerPlacementSelectionFilterEditButton.Button.IconStream = StreamHolder2.CachedStream;
            //
            // RestartRequiredLabelControl
            //
            resources.ApplyResources(RestartRequiredLabelControl, "RestartRequiredLabelControl");
            RestartRequiredLabelControl.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("RestartRequiredLabelControl.Appearance.FontStyleDelta");
            RestartRequiredLabelControl.Appearance.Options.UseFont = true;
            RestartRequiredLabelControl.Name = "RestartRequiredLabelControl";
            //
            // SleevesResetButton
            //
            resources.ApplyResources(SleevesResetButton, "SleevesResetButton");
            SleevesResetButton.Name = "SleevesResetButton";
            //
            // SleevesLabelControl
            //
            resources.ApplyResources(SleevesLabelControl, "SleevesLabelControl");
            SleevesLabelControl.Name = "SleevesLabelControl";
            //
            // SleevesSelectionFilterEditButton
            //
            resources.ApplyResources(SleevesSelectionFilterEditButton, "SleevesSelectionFilterEditButton");
            SleevesSelectionFilterEditButton.Name = "SleevesSelectionFilterEditButton";
            SleevesSelectionFilterEditButton.Button.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            SleevesSelectionFilterEditButton.Button.DialogName = "SelectionConfigurationDialog";
            SleevesSelectionFilterEditButton.Button.ExportMode = ExportMode.DisplayText;
            SleevesSelectionFilterEditButton.Button.IconStream = StreamHolder2.CachedStream;
            //
            // SpoolingResetButton
            //
            resources.ApplyResources(SpoolingResetButton, "SpoolingResetButton");
            SpoolingResetButton.Name = "SpoolingResetButton";
            //
            // PackagesResetButton
            //
            resources.ApplyResources(PackagesResetButton, "PackagesResetButton");
            PackagesResetButton.Name = "PackagesResetButton";
            //
            // LocationAreasResetButton
            //
            resources.ApplyResources(LocationAreasResetButton, "LocationAreasResetButton");
            LocationAreasResetButton.Name = "LocationAreasResetButton";
            //
            // SpoolingLabelControl
            //
            resources.ApplyResources(SpoolingLabelControl, "SpoolingLabelControl");
            SpoolingLabelControl.Name = "SpoolingLabelControl";
            //
            // PackagesLabelControl
            //
            resources.ApplyResources(PackagesLabelControl, "PackagesLabelControl");
            PackagesLabelControl.Name = "PackagesLabelControl";
            //
            // LocationAreasLabelControl
            //
            resources.ApplyResources(LocationAreasLabelControl, "LocationAreasLabelControl");
            LocationAreasLabelControl.Name = "LocationAreasLabelControl";
            //
            // SelectionConfigurationDialog
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(SelectionFiltersGroupControl);
            Controls.Add(ConfigurationFormAction);
            Name = "SelectionConfigurationDialog";
            ((ISupportInitialize)LocationAreasSelectionFilterEditButton.Button).EndInit();
            ((ISupportInitialize)PackagesSelectionFilterEditButton.Button).EndInit();
            ((ISupportInitialize)SpoolingSelectionFilterEditButton.Button).EndInit();
            ((ISupportInitialize)QuickToolsSelectionFilterEditButton.Button).EndInit();
            ((ISupportInitialize)SelectionFiltersGroupControl).EndInit();
            SelectionFiltersGroupControl.ResumeLayout(false);
            SelectionFiltersGroupControl.PerformLayout();
            ((ISupportInitialize)QuickToolsGroupControl).EndInit();
            QuickToolsGroupControl.ResumeLayout(false);
            QuickToolsGroupControl.PerformLayout();
            ((ISupportInitialize)OffsetSelectionFilterEdit.Button).EndInit();
            ((ISupportInitialize)SwapSelectionFilterEditButton.Button).EndInit();
            ((ISupportInitialize)QuickDimensionSelectionFilterEditButton.Button).EndInit();
            ((ISupportInitialize)AssignLevelSelectionFilterEditButton.Button).EndInit();
            ((ISupportInitialize)PlaceCouplingsSelectionFilterEdit.Button).EndInit();
            ((ISupportInitialize)AlignmentSelectionFilterEditButton.Button).EndInit();
            ((ISupportInitialize)HangerPlacementSelectionFilterEditButton.Button).EndInit();
            ((ISupportInitialize)SleevesSelectionFilterEditButton.Button).EndInit();
            ResumeLayout(false);
        }

        private void SelectionConfigurationDialog_Load(object sender, EventArgs e)
        {
            // Wires every registered feature the same way. Because a foreach variable is fresh on
            // each iteration, each reset delegate captures its own editor.
            foreach (var (_, (selectionFilterButton, resetButton)) in FeatureSelectionFilterLookup)
            {
                selectionFilterButton.EditValueChanging += SelectionFilterEditValueChanging;

                // Reset parses the default again from Tag and assigns it. That assignment raises
                // EditValueChanging, whose same-type branch keeps the default unchanged.
                resetButton.Click += delegate
                {
                    selectionFilterButton.EditValue =
                        SelectionFilter.FromCustomSerializedString((string)selectionFilterButton.Tag);
                };
            }
        }

        /// <summary>
        /// Serializes the editor's current filter and returns it only when it differs from the
        /// serialized default in Tag; otherwise it returns null. For example, with Tag "X", an
        /// editor serializing to "X" yields null, and one serializing to "Y" yields "Y". A null
        /// filter yields an empty string unless the default also serializes to empty.
        /// </summary>
        internal static string GetSelectionFilterName(SelectionFilterEditButton selectionFilterButton)
        {
            var filter = (SelectionFilter)selectionFilterButton.EditValue;

            string selString;

            if (filter is null)
                selString = string.Empty;
            else
                selString = filter.ToCustomSerializedString();

            // This is an ordinal, case-sensitive comparison, so any textual difference in the
            // serialized form counts as a change from the default.
            if (!string.Equals(selString, (string)selectionFilterButton.Tag))
                return selString;
            return null;
        }
    }
}
