/*
 * Defines a Revit external command that opens a settings dialog, plus the static code that
 * connects that dialog's controls to stored setting values. Execute obtains a ValidatableForm,
 * passes it to ControlBindings.ShowForm and a helper that receives the main Revit window handle,
 * then calls ApplicationBase.Update before returning. BindControls loads every control from a
 * stored value, attaches event handlers and validation rules, and registers a close callback that
 * writes the control values back to the same stored values. The load sections and the close
 * callback are therefore paired lists that must change together. ExportConfigurations, reached
 * from the export button, asks for a folder, creates subfolders under it and writes each
 * configuration of the active document there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;


namespace alleBex
{
    #region ::: Classes :::

    /// <summary>
    /// Manual transaction mode means Revit opens no transaction around Execute, so any model change
    /// made from this command must start its own transaction.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    internal sealed class DialogCommand : CommandBase2
    {
        #region ::: Private Variables :::

        /// <summary>
        /// Static, so one value is shared by every instance of the command and survives between
        /// executions.
        /// </summary>
        private static string helpLinkUrl;
        /// <summary>
        /// Static factory delegate for a new dialog. Like the help link, it is shared by all
        /// instances of the command.
        /// </summary>
        private static Func<ValidatableForm> getNewDialog;

        #endregion


        #region ::: Properties :::

        internal static string HelpLinkUrl
        {
            get { return helpLinkUrl; }
            set { helpLinkUrl = value; }
        }

        internal static Func<ValidatableForm> GetNewDialog
        {
            get { return getNewDialog; }
            set { getNewDialog = value; }
        }

        #endregion


        #region ::: Public Overrides :::

        /// <summary>
        /// Enabled and visible states are not computed here. Each is a StateCodes constant tested
        /// against zero.
        /// </summary>
        protected override bool IsEnabledInContext => StateCodes.GetConstant(43448) != 0;

        protected override string ButtonText => Holder0094.Get();

        public override string ToolTip => SelfInstanceHolder076.Get();

        protected override string LongDescription => StaticHolder0563.Get();

        public override Stream IconResource => ResourceLoader2.GetStream(IconResourceNames.Get(), ResourceStrings.GetString(198444));

        protected override bool IsVisibleInRibbon => StateCodes.GetConstant(43452) != 0;

        /// <summary>
        /// The availability type is resolved at run time from a type handle rather than named with
        /// typeof.
        /// </summary>
        protected override Type AvailabilityClass => AssemblyLookup.Get(SpoolDialogTypeHandle.GetTypeHandle());

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The using block disposes the form when Execute leaves, whether it returns normally
            // or throws.
            using (ValidatableForm dialog = TypeHolder093.Invoke(Sentinel114.Get()))
            {
                Tag16.Invoke(dialog, WindowTitle);
                // The third argument is a flag taken from a StateCodes constant being nonzero.
                ControlBindings.ShowForm(dialog, this, StateCodes.GetConstant(43456) != 0);
                InstanceHolder03110.Invoke(dialog, ActiveDocumentContext.MainWindowHandle);
                // ApplicationBase.Update runs only after the dialog calls above have returned, so
                // settings saved by the close callback are in place before it runs.
                ApplicationBase.Update();
                // The Result value is an integer constant cast to the enum.
                return (Result)StateCodes.GetConstant(43460);
            }
        }

        #endregion

        #region ::: Private Methods :::

        /// <summary>
        /// Every control is passed in explicitly. Each section below reads a stored value into its
        /// controls, and the matching write-back sits in the close callback at the end of this
        /// method. A new control needs both a load line and a save line, or its value is lost when
        /// the dialog closes.
        /// </summary>
        internal static void BindControls(ValidatableForm form, Action onClose,
            ComboBoxEdit languageCombo, SimpleButton resetButton,
            CheckEdit includeHeadersCheck, CheckEdit includeSubfoldersCheck,
            CheckEdit includeNamesCheck, CheckEdit useDefaultsCheck,
            CheckEdit exportGridCheck, CheckEdit exportLayersCheck, CheckEdit exportViewsCheck,
            GroupControl folderGroup, TextEdit folderPathEdit, SimpleButton browseFolderButton,
            SimpleButton exportButton, GroupControl fileGroup, TextEdit filePathEdit,
            SimpleButton openFileButton, LabelControl widthLabel, SpinEdit widthSpin, RadioGroup modeRadio,
            LabelControl heightLabel, SpinEdit heightSpin, LabelControl depthLabel, SpinEdit depthSpin,
            LookUpEdit languageLookUp, GroupControl ribbonPanelsGroup, CheckedListBoxControl itemList,
            LabelControl promptPositionLabel, LookUpEdit promptPositionLookUp, CheckEdit showHiddenCheck,
            LabelControl showHiddenLabel, CheckEdit enableLogCheck, ColorPickEdit highlightColor)
        {
            // Configurations
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = StaticHolder59.Invoke(Holder72.Invoke(languageCombo));
            // The combo items are the current configuration list, read once at binding time.
            // Configurations added later do not appear until the form is bound again.
            object[] configurationItems = ApplicationBase.Configurations.GetItems();
            SelfHolder1164.Invoke(items, configurationItems);
            SelfHolder0623.Invoke(languageCombo, SheetHolder113.Get().Value);
            // A selection change calls SetActive at once, not only on close. The chosen
            // configuration therefore becomes active even if the user never saves the rest of the
            // dialog.
            SelfInstanceHolder128.Invoke(languageCombo, new EventHandler(
                (sender, e) => ApplicationBase.Configurations.SetActive(CachedSlot.Invoke(languageCombo))));
            SharedTag.Invoke(resetButton, new EventHandler(
                (sender, e) => SelfHolder0623.Invoke(languageCombo, ResourceStrings.GetString(3942))));

            // Options
            EnablementBinder.Invoke(includeHeadersCheck, StaticHolder0395.Get());
            SentinelType91.Invoke(includeHeadersCheck, SharedHolder0483.Get().Value);
            EnablementBinder.Invoke(includeSubfoldersCheck, Stratus.Get());
            SentinelType91.Invoke(includeSubfoldersCheck, InstanceHolder1132.Get().Value);
            // The tooltip lists names gathered from every registered parameter push updater. Empty
            // texts are dropped, each text is split, and duplicates are removed before the names
            // are sorted. Because an empty item is prepended before joining, updaters yielding "B"
            // and "A" produce the items "", "A", "B", so the joined list starts with the
            // separator.
            EnablementBinder.Invoke(includeNamesCheck, DefaultInstanceHolder105.Get(ConstantHolder082.Get(), SequenceHelpers.Join(
                Sequences.PrependItem(
                    Sequences.TrimNonEmpty(ParameterPushUpdaterRegistry.All.Select(updater => Probe.Invoke(Holder0033.Invoke(updater))))
                        .SelectMany(text => TextUtilities.Split(text, (StringSplitOptions)StateCodes.GetConstant(127916)))
                        .Distinct()
                        .OrderBy(text => text),
                    ""),
                ResourceStrings.GetString(47287))));
            SentinelType91.Invoke(includeNamesCheck, InstanceHolder0178.Get().Value);

            // The tuple carries caption and tooltip parts for three checks. Items 1, 3 and 5 go
            // into the captions of the grid, layers and views checks, and items 2, 4 and 6 go into
            // their tooltips.
            var checkEditStates = GridStateDialog.GetCheckEditStates();
            Tag16.Invoke(exportGridCheck, Holder0332.Get(CachedSlot.Invoke(exportGridCheck), checkEditStates.Item1));
            // The array size and every index come from StateCodes constants. Each slot must be
            // filled before SelfHolder056 combines them. The same fill-then-use pattern recurs for
            // the size controls, the excluded panels, the prompt controls, the folder name
            // arguments and the error message.
            string[] exportGridToolTip = StringArrayFactory.Create(StateCodes.GetConstant(43464));
            exportGridToolTip[StateCodes.GetConstant(43468)] = checkEditStates.Item2;
            exportGridToolTip[StateCodes.GetConstant(43472)] = ResourceStrings.GetString(1223);
            exportGridToolTip[StateCodes.GetConstant(43476)] = StaticHolder10314.Get();
            exportGridToolTip[StateCodes.GetConstant(43480)] = ResourceStrings.GetString(1223);
            exportGridToolTip[StateCodes.GetConstant(43484)] = StaticHolder0723.Get();
            EnablementBinder.Invoke(exportGridCheck, SelfHolder056.Get(exportGridToolTip));
            SentinelType91.Invoke(exportGridCheck, Sentinel006.Get().Value);
            Tag16.Invoke(exportLayersCheck, Holder0332.Get(CachedSlot.Invoke(exportLayersCheck), checkEditStates.Item3));
            EnablementBinder.Invoke(exportLayersCheck, Holder1053.Get(checkEditStates.Item4, ResourceStrings.GetString(1223), StaticHolder10314.Get()));
            SentinelType91.Invoke(exportLayersCheck, InstanceHolder06811.Get().Value);
            Tag16.Invoke(exportViewsCheck, Holder0332.Get(CachedSlot.Invoke(exportViewsCheck), checkEditStates.Item5));
            EnablementBinder.Invoke(exportViewsCheck, Holder1053.Get(checkEditStates.Item6, ResourceStrings.GetString(1223), StaticHolder10314.Get()));
            SentinelType91.Invoke(exportViewsCheck, DefaultInstanceHolder077.Get().Value);

            // Folder
            EnablementBinder.Invoke(folderPathEdit, StaticHolder043.Get());
            // Gives every BaseControl inside the folder group the same formatted tooltip, taken
            // from folderPathEdit. Hovering the label or the button therefore shows the edit's
            // help.
            SequenceHelpers.ForEach(ControlExtensions.GetChildControls(folderGroup, StateCodes.GetConstant(43488) != 0).OfType<BaseControl>(),
                control => ControlBindings.SetFormattedToolTip(control, form.ToolTipController, folderPathEdit, Array.Empty<string>()));
            // A null stored folder becomes an empty string, so the edit never receives null.
            Tag16.Invoke(folderPathEdit, InstanceHolder103.Get().Value ?? "");
            SharedTag.Invoke(browseFolderButton, new EventHandler((sender, e) =>
            {
                XtraFolderBrowserDialog folderDialog = FolderBrowserDialogFactory.Get();
                ConstantHolder682.Invoke(folderDialog, Holder1053.Get(ActiveDocumentContext.ProductFolderPath, ResourceStrings.GetString(1836), CachedSlot.Invoke(folderGroup)));
                string selectedPath;
                // The starting folder is chosen in order. First the current text if
                // InstanceHolder06010 accepts it, then the Haven value if that is accepted,
                // otherwise an empty string.
                if (!InstanceHolder06010.Get(CachedSlot.Invoke(folderPathEdit)))
                {
                    selectedPath = InstanceHolder06010.Get(Haven.Get()) ? Haven.Get() : "";
                }
                else
                {
                    selectedPath = CachedSlot.Invoke(folderPathEdit);
                }
                SharedHolder0882.Invoke(folderDialog, selectedPath);
                using (XtraFolderBrowserDialog dialog = ControlBindings.ConfigureFileDialog(folderDialog, null, MessageIcons.Value))
                {
                    // The edit is updated only when the dialog result equals the expected
                    // constant. Any other result leaves the typed path as it was.
                    if ((int)Holder057.Invoke(dialog, form) == StateCodes.GetConstant(127920))
                    {
                        Tag16.Invoke(folderPathEdit, SelfInstanceHolder117.Invoke(dialog));
                    }
                }
            }));
            // A rule returning null means no error. Otherwise it returns a message built from the
            // group caption.
            InstanceHolder0288.Invoke(form).Validate(folderPathEdit, LabelControlHolder.LabelControl)
                .WithRule(edit =>
                {
                    if (InstanceHolder06010.Get(CachedSlot.Invoke(folderPathEdit)))
                    {
                        return null;
                    }
                    return Holder0332.Get(NullLabelHolder.Get(), CachedSlot.Invoke(folderGroup));
                }, (ErrorType)StateCodes.GetConstant(43492))
                .When(() => (TextUtilities.IsValidPath(InstanceHolder723.Invoke(CachedSlot.Invoke(folderPathEdit))) ? 1 : 0) == StateCodes.GetConstant(127924));

            // Export
            EnablementBinder.Invoke(exportButton, Holder0332.Get(SageGrip.Get(), ActiveDocumentContext.ProductFolderPath));
            // The handler reads ActiveDocumentContext.ActiveDocument at click time, so the export
            // uses the document active when the button is pressed, not when the dialog was bound.
            SharedTag.Invoke(exportButton, new EventHandler(
                (sender, e) => ExportConfigurations(form, ActiveDocumentContext.ActiveDocument)));

            // File
            Tag16.Invoke(fileGroup, Holder0332.Get(CachedSlot.Invoke(fileGroup), new SystemFamilyConfigurationCommand().WindowTitle));
            Tag16.Invoke(filePathEdit, StateHolder059.Invoke(ImportWizard.Get()));
            SharedTag.Invoke(openFileButton, new EventHandler((sender, e) =>
            {
                XtraOpenFileDialog fileDialog = StaticHolder0264.Get();
                // The open dialog's flag is a StateCodes constant tested against zero. The dialog
                // starts from the current file path text.
                SentinelHolder088.Invoke(fileDialog, StateCodes.GetConstant(127928) != 0);
                Holder118.Invoke(fileDialog, CachedSlot.Invoke(filePathEdit));
                using (XtraOpenFileDialog dialog = ControlBindings.ConfigureFileDialog(fileDialog, CachedSlot.Invoke(fileGroup),
                    MessageFormatter2.Get(Bison.Get(), InstanceRecord.Get(), ResourceStrings.GetString(80095))))
                {
                    // As with the folder browser, the path is replaced only on the matching dialog
                    // result.
                    if ((int)Holder057.Invoke(dialog, form) == StateCodes.GetConstant(127932))
                    {
                        Tag16.Invoke(filePathEdit, SelfInstanceHolder1163.Invoke(dialog));
                    }
                }
            }));
            InstanceHolder0288.Invoke(form).Validate(filePathEdit, LabelControlHolder.LabelControl)
                .WithRule(edit =>
                {
                    string path = InstanceHolder723.Invoke(CachedSlot.Invoke(filePathEdit));
                    // A path equal to ParameterUpdaterBase.DefaultValue is swapped for
                    // MessageIcons.Value before the existence test, so the default entry is
                    // checked as that value rather than as literal text. Unlike the folder rule,
                    // this rule has no When condition attached.
                    path = TextUtilities.AreEqual(path, ParameterUpdaterBase.DefaultValue) ? MessageIcons.Value : path;
                    if (ParameterUpdaterBase.Exists(path, StateCodes.GetConstant(127936) != 0))
                    {
                        return null;
                    }
                    return Holder0332.Get(InstanceHolderThree4.Get(), CachedSlot.Invoke(fileGroup));
                }, (ErrorType)StateCodes.GetConstant(43496));

            // Sizes
            EnablementBinder.Invoke(widthSpin, StaticHolder0352.Get());
            BaseControl[] widthControls = BaseControlArrayFactory.CreateArray(StateCodes.GetConstant(43500));
            widthControls[StateCodes.GetConstant(43504)] = widthLabel;
            widthControls[StateCodes.GetConstant(43508)] = widthSpin;
            SequenceHelpers.ForEach(widthControls,
                control => ControlBindings.SetFormattedToolTip(control, form.ToolTipController, widthSpin, Array.Empty<string>()));
            // The mode radio is loaded from ColumnPresenter.Mode, a nullable bool, and is written
            // back with the same cast on close.
            SelfHolder0623.Invoke(modeRadio, ColumnPresenter.Mode);
            SelfHolder0623.Invoke(widthSpin, SingletonHolder0138.Get().Value);
            EnablementBinder.Invoke(heightSpin, StaticHolder0975.Get());
            BaseControl[] heightControls = BaseControlArrayFactory.CreateArray(StateCodes.GetConstant(43512));
            heightControls[StateCodes.GetConstant(43516)] = heightLabel;
            heightControls[StateCodes.GetConstant(43520)] = heightSpin;
            SequenceHelpers.ForEach(heightControls,
                control => ControlBindings.SetFormattedToolTip(control, form.ToolTipController, heightSpin, Array.Empty<string>()));
            EnablementBinder.Invoke(depthSpin, AreaSchemeRegistry.Get());
            BaseControl[] depthControls = BaseControlArrayFactory.CreateArray(StateCodes.GetConstant(43524));
            depthControls[StateCodes.GetConstant(43528)] = depthLabel;
            depthControls[StateCodes.GetConstant(43532)] = depthSpin;
            SequenceHelpers.ForEach(depthControls,
                control => ControlBindings.SetFormattedToolTip(control, form.ToolTipController, depthSpin, Array.Empty<string>()));
            // Height and depth are read from the same ImportWizard sub-object that the close
            // callback writes to, so the two sides stay symmetric.
            SelfHolder0623.Invoke(heightSpin, InstanceHolder11211.Invoke(SingletonHolder0884.Invoke(ImportWizard.Get())));
            SelfHolder0623.Invoke(depthSpin, StaticHolder1073.Invoke(SingletonHolder0884.Invoke(ImportWizard.Get())));

            // Language
            ControlBindings.PopulateLookUpEdit<ApplicationBase.Languages>(Tag33.Invoke(languageLookUp), SelfInstanceHolder432.Get(), null, MessageIcons.Value);
            SelfHolder0623.Invoke(languageLookUp, LanguageSetting.Get().Value);

            // Ribbon panels
            Tag16.Invoke(ribbonPanelsGroup, Holder0332.Get(CachedSlot.Invoke(ribbonPanelsGroup), ActiveDocumentContext.ProductFolderPath));
            EnablementBinder.Invoke(itemList, Holder0332.Get(MailSender.Get(), SingletonHolder1089.Get()));
            // This call runs on the list's item collection before any names are added.
            StaticHolder126.Invoke(StaticHolder1323.Invoke(itemList));
            // The panel list is built from panel names under the product folder. The four excluded
            // names are removed, one extra name is appended, and the result is sorted. Each name
            // is then added, checked when ImportWizard's selected items already contain it.
            IEnumerable<string> panelNames = ImageCodec.Invoke(AmberCompass.Get(), ActiveDocumentContext.ProductFolderPath)
                .Select(panel => SelfHolder0863.Invoke(panel));
            string[] excludedPanels = StringArrayFactory.Create(StateCodes.GetConstant(43536));
            excludedPanels[StateCodes.GetConstant(43540)] = Notch2.Get();
            excludedPanels[StateCodes.GetConstant(43544)] = WispBadge.Get();
            excludedPanels[StateCodes.GetConstant(43548)] = InstanceHolder1182.Get();
            excludedPanels[StateCodes.GetConstant(43552)] = SingletonHolder1089.Get();
            SequenceHelpers.ForEach(
                Sequences.AppendItem(Sequences.WhereNotIn(panelNames, excludedPanels), InstanceHolder0478.Get()).OrderBy(name => name),
                name => InstanceHolderD2.Invoke(StaticHolder1323.Invoke(itemList), name,
                    SelectedItemsReader.Invoke(ImportWizard.Get()).Contains(name)));

            // Prompt position
            BaseControl[] promptControls = BaseControlArrayFactory.CreateArray(StateCodes.GetConstant(43556));
            promptControls[StateCodes.GetConstant(43560)] = promptPositionLabel;
            promptControls[StateCodes.GetConstant(43564)] = promptPositionLookUp;
            // The label and the lookup share one tooltip.
            SequenceHelpers.ForEach(promptControls, control => EnablementBinder.Invoke(control, InstanceHolderOne5.Get()));
            RepositoryItemLookUpEdit promptPositionProperties = Tag33.Invoke(promptPositionLookUp);
            Dictionary<SelectionPromptPositionOptions, string> promptPositions = PromptPositionOptionsFactory.Get();
            // Exactly three prompt position options are mapped to display texts. Only those three
            // become choices in the lookup populated below.
            TypeHolder042.Invoke(promptPositions, (SelectionPromptPositionOptions)StateCodes.GetConstant(43568), InstanceHolder0526.Get());
            TypeHolder042.Invoke(promptPositions, (SelectionPromptPositionOptions)StateCodes.GetConstant(43572), PromptPositionText.Get());
            TypeHolder042.Invoke(promptPositions, (SelectionPromptPositionOptions)StateCodes.GetConstant(43576), Encoder2.Get());
            ControlBindings.PopulateLookUpEdit<SelectionPromptPositionOptions>(promptPositionProperties, promptPositions, null, MessageIcons.Value);
            SelfHolder0623.Invoke(promptPositionLookUp, StaticHolder22.Get().Value);

            // Display
            Tag16.Invoke(showHiddenLabel, StaticHolder44.Get());
            Tag16.Invoke(showHiddenCheck, Holder0332.Get(CachedSlot.Invoke(showHiddenCheck), SelectionHelper.GetLocalizedText()));
            EnablementBinder.Invoke(showHiddenCheck, Holder1053.Get(Holder0332.Get(Holder0113.Get(), ActiveDocumentContext.ProductFolderPath),
                ResourceStrings.GetString(1223), CachedSlot.Invoke(showHiddenLabel)));
            SentinelType91.Invoke(showHiddenCheck, ExportSerializer.Get().Value);
            EnablementBinder.Invoke(useDefaultsCheck, Holder0332.Get(DefaultsToolTipText.Get(), ActiveDocumentContext.ProductFolderPath));
            SentinelType91.Invoke(useDefaultsCheck, DefaultInstanceHolder114.Get().Value);
            // The checked-changed notification is raised on the log check before its stored value
            // is assigned on the next line.
            ControlBindings.RaiseCheckedChanged(enableLogCheck);
            SentinelType91.Invoke(enableLogCheck, SingletonHolder001.Get().Value);
            ConstantHolder17.Invoke(highlightColor, SlotHolder57.Get().Value);

            // Form state
            StateHolder98.Invoke(form, new FormStateTracker(form, StateCodes.GetConstant(43580) != 0));
            Setting.Invoke(form, new EventHandler((sender, e) => SingletonHolder784.Invoke(form).Refresh()));
            // Changes to the grid check, the mode radio and the checked state of panel items are
            // all reported to the tracker. The last two pass a constant-derived flag instead of
            // calling OnControlChanged.
            StaticHolder716.Invoke(exportGridCheck, new EventHandler(SingletonHolder784.Invoke(form).OnControlChanged));
            SingletonHolder0173.Invoke(modeRadio, new EventHandler(
                (sender, e) => DualHolder098.Invoke(SingletonHolder784.Invoke(form), StateCodes.GetConstant(127940) != 0)));
            SingletonHolder04812.Invoke(itemList, new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(
                (sender, e) => DualHolder098.Invoke(SingletonHolder784.Invoke(form), StateCodes.GetConstant(127944) != 0)));

            // Save the settings when the dialog closes
            SingletonHolder1124.Invoke(form, () =>
            {
                // The caller's onClose callback runs first, before any setting is written.
                StaticHolder375.Invoke(onClose);
                InstanceHolder604.Invoke(ImportWizard.Get(), CachedSlot.Invoke(filePathEdit));
                // The combo value is saved here as well, although selection changes already
                // activated it while the dialog was open.
                SheetHolder113.Get().Value = CachedSlot.Invoke(languageCombo);
                InstanceHolder0178.Get().Value = StaticHolder475.Invoke(includeNamesCheck);
                StaticHolder22.Get().Value = (SelectionPromptPositionOptions)SelfHolder050.Invoke(promptPositionLookUp);
                ExportSerializer.Get().Value = StaticHolder475.Invoke(showHiddenCheck);
                DefaultInstanceHolder114.Get().Value = StaticHolder475.Invoke(useDefaultsCheck);
                SharedHolder0483.Get().Value = StaticHolder475.Invoke(includeHeadersCheck);
                InstanceHolder1132.Get().Value = StaticHolder475.Invoke(includeSubfoldersCheck);
                Sentinel006.Get().Value = StaticHolder475.Invoke(exportGridCheck);
                InstanceHolder06811.Get().Value = StaticHolder475.Invoke(exportLayersCheck);
                DefaultInstanceHolder077.Get().Value = StaticHolder475.Invoke(exportViewsCheck);
                InstanceHolder103.Get().Value = CachedSlot.Invoke(folderPathEdit);
                // The radio value is cast to bool?, so a radio item whose value is null stores
                // null in ColumnPresenter.Mode.
                ColumnPresenter.Mode = (bool?)SelfHolder050.Invoke(modeRadio);
                // Spin values pass through SharedInstanceHolder25 before storage, both here and
                // for height and depth.
                SingletonHolder0138.Get().Value = SharedInstanceHolder25.Get(SelfHolder050.Invoke(widthSpin));
                ContractResolverBase.Invoke(SingletonHolder0884.Invoke(ImportWizard.Get()), SharedInstanceHolder25.Get(SelfHolder050.Invoke(heightSpin)));
                InstanceHolder0135.Invoke(SingletonHolder0884.Invoke(ImportWizard.Get()), SharedInstanceHolder25.Get(SelfHolder050.Invoke(depthSpin)));
                // These two lines read back the height and depth just stored in the wizard on the
                // lines above. They must stay after those writes, or they would copy the old
                // values.
                InstanceHolder562.Get().Value = InstanceHolder11211.Invoke(SingletonHolder0884.Invoke(ImportWizard.Get()));
                InstanceHolder0974.Get().Value = StaticHolder1073.Invoke(SingletonHolder0884.Invoke(ImportWizard.Get()));
                SingletonHolder001.Get().Value = StaticHolder475.Invoke(enableLogCheck);
                SlotHolder57.Get().Value = ColorReader.Invoke(highlightColor);
                ApplicationBase.Languages language = (ApplicationBase.Languages)SelfHolder050.Invoke(languageLookUp);
                // The stored language is compared before it is overwritten on the following line.
                // The warning appears only when the user picked a different language, and moving
                // the assignment above this test would suppress it.
                if (language != LanguageSetting.Get().Value)
                {
                    MessageDialog.ShowWarning(TopographyCache.Get(), CoralRipple.Get());
                }
                LanguageSetting.Get().Value = language;
                // Item texts are sorted before being handed to ImportWizard, so the saved order
                // does not depend on the list's display order.
                ProcessHolder.Invoke(ImportWizard.Get(), ControlBindings.GetAllItemTexts(itemList).OrderBy(text => text).ToArray());
            });
        }

        /// <summary>
        /// The owner window is the dialog form, passed so the folder browser opens as its child.
        /// </summary>
        private static void ExportConfigurations(IWin32Window owner, Document document)
        {
            XtraFolderBrowserDialog folderDialog = FolderBrowserDialogFactory.Get();
            ConstantHolder682.Invoke(folderDialog, FolderBrowserTitle.Get());
            // The browser starts in a special folder whose enum value comes from a StateCodes
            // constant.
            SharedHolder0882.Invoke(folderDialog, SingletonHolder0187.Get((Environment.SpecialFolder)StateCodes.GetConstant(43584)));
            using (XtraFolderBrowserDialog dialog = ControlBindings.ConfigureFileDialog(folderDialog, StaticHolder1229.Get(), MessageIcons.Value))
            {
                // Any result other than the expected constant ends the export with nothing created
                // or written.
                if ((int)Holder057.Invoke(dialog, owner) != StateCodes.GetConstant(43588))
                {
                    return;
                }

                string selectedPath = SelfInstanceHolder117.Invoke(dialog);
                string folderFormat = ResourceStrings.GetString(198503);
                object[] folderArgs = ObjectArrayFactory.CreateObjectArray(StateCodes.GetConstant(43592));
                folderArgs[StateCodes.GetConstant(43596)] = InstanceHolder07410.Invoke(ActiveDocumentContext.ProductFolderPath, ResourceStrings.GetString(1836), "");
                folderArgs[StateCodes.GetConstant(43600)] = StaticHolder587.Get();
                folderArgs[StateCodes.GetConstant(43604)] = StaticHolder06111.Get();
                folderArgs[StateCodes.GetConstant(43608)] = Tag14.Get();
                // The output folder is the selected path combined with a name formatted from four
                // arguments, the first taken from the product folder path.
                string outputFolder = Holder032.Get(selectedPath, GridColumnValueFactory.Get(folderFormat, folderArgs));

                (ConfigurationDataBase, string)[] entries = JsonDeserializer.GetConfigurations(document)
                    .Select(configuration => (configuration, Holder032.Get(outputFolder,
                        !ConfigurationTypeCheck.Invoke(configuration) ? NodeTag.Get() : Ripple.Get())))
                    .ToArray();

                // entries is materialized with ToArray, so GetConfigurations runs once. Each
                // configuration is paired with one of two subfolders depending on
                // ConfigurationTypeCheck. Distinct ensures each subfolder is created once even
                // when many configurations share it.
                foreach (string folder in entries.Select(entry => entry.Item2).Distinct())
                {
                    // If creating any folder throws, an error naming that folder and the exception
                    // details is shown and the method returns before writing a single file.
                    // Folders created earlier in the loop stay on disk.
                    try
                    {
                        StaticHolder12011.Get(folder);
                    }
                    catch (Exception ex)
                    {
                        string[] messageParts = StringArrayFactory.Create(StateCodes.GetConstant(43612));
                        messageParts[StateCodes.GetConstant(43616)] = InstanceHolder0827.Get();
                        messageParts[StateCodes.GetConstant(43620)] = ResourceStrings.GetString(1847);
                        messageParts[StateCodes.GetConstant(43624)] = folder;
                        messageParts[StateCodes.GetConstant(43628)] = ResourceStrings.GetString(1223);
                        messageParts[StateCodes.GetConstant(43632)] = ExceptionDetails.Invoke(ex);
                        MessageDialog.ShowError(SelfHolder056.Get(messageParts), MessageIcons.Value);
                        return;
                    }
                }

                // Each configuration is written to its subfolder under a file name derived from
                // the configuration itself.
                SequenceHelpers.ForEach(entries,
                    entry => ConfigurationWriter.Write(entry.Item1, Holder032.Get(entry.Item2, SingletonHolder0955.Invoke(entry.Item1))));
                // The confirmation names the top output folder. It is shown only after every write
                // above has completed.
                MessageDialog.ShowInformation(Holder1053.Get(GarnetHolder2.Get(), ResourceStrings.GetString(1847), outputFolder), MessageIcons.Value);
            }
        }

        #endregion
    }

    #endregion
}
