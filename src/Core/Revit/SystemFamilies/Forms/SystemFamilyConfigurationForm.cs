/*
 * Edits a system type configuration made of a reference project path and ten type lists, each list
 * shown in its own grid. The constructor reads the stored JSON file, or uses an empty
 * configuration, and loads it into the controls through the SavingUIConfiguration setter. The
 * getter of that property builds a fresh configuration from the controls. LastSavedConfiguration
 * holds the saved baseline, and IsConfigurationSaved, registered with the change tracker on Load,
 * compares it with the controls. Saving writes the controls to the file and then makes that
 * content the new baseline.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    internal sealed partial class SystemFamilyConfigurationForm : ValidatableForm
    {
        public SystemFamilyConfigurationForm()
        {
            InitializeComponent();
            Load += SystemFamilyConfigurationForm_Load;
            // The reference project rule is registered with the Critical error type, so the
            // validator reports a missing file at that level.
            Validator.Validate(ReferenceProjectTextEdit, null).Rule(ValidateReferenceProject, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);

            // The stored configuration, or an empty one, is the one shown and the saved baseline.
            LastSavedConfiguration = File.Exists(ReferenceDataPath)
                ? JsonConvert.DeserializeObject<SystemTypeConfiguration>(File.ReadAllText(ReferenceDataPath))
                : new SystemTypeConfiguration();
            // The setter fills the grids, while the baseline keeps the deserialized object itself,
            // including its UI section.
            SavingUIConfiguration = LastSavedConfiguration;
            // The settings are written when OK is clicked and the form passes its checks.
            OkClicked += (sender, e) => SaveSettings();
        }

        /// <summary>
        /// The configured file, with the JSON file in the reference library folder as the default.
        /// </summary>
        private static string ReferenceDataPath => TextUtilities.ValueOrDefault(
            SystemFamilySettings.Default.ReferenceDataPath,
            Path.Combine(ReferenceLibrary.DirectoryPath, "SystemFamilyConfiguration.json"));

        /// <summary>
        /// Serves as the baseline for change detection, and its UI section is copied into every
        /// configuration built from the controls.
        /// </summary>
        private SystemTypeConfiguration LastSavedConfiguration { get; set; }

        protected override void BindConfiguration()
        {
            // Each read of SavingUIConfiguration builds a new object, and ToArray copies the grid
            // rows, so the baseline is a snapshot that later edits don't alter.
            LastSavedConfiguration = SavingUIConfiguration;
        }

        private SystemTypeConfiguration SavingUIConfiguration
        {
            get
            {
                var outValue = new SystemTypeConfiguration();

                outValue.ReferenceProject = ReferenceProjectTextEdit.Text;

                outValue.Conduits = ConduitTypeGridControl.GetData().ToArray();
                outValue.CableTrays = CableTrayTypeGridControl.GetData().ToArray();
                outValue.Busways = BuswayTypeGridControl.GetData().ToArray();
                outValue.MCCables = MCCableTypeGridControl.GetData().ToArray();
                outValue.Flexes = FlexTypeGridControl.GetData().ToArray();
                outValue.Pathways = PathwayTypeGridControl.GetData().ToArray();
                outValue.Ducts = DuctTypeGridControl.GetData().ToArray();
                outValue.FlexDucts = FlexDuctTypeGridControl.GetData().ToArray();
                outValue.Pipes = PipesTypeGridControl.GetData().ToArray();
                outValue.FlexPipes = FlexPipesTypeGridControl.GetData().ToArray();
                // UI is not edited on this form, so it is carried over from the baseline.
                outValue.UI = LastSavedConfiguration.UI;

                return outValue;
            }
            set
            {
                ReferenceProjectTextEdit.Text = value.ReferenceProject;
                // Each grid's data collection is replaced through Sequences.ReplaceWith, in the
                // same order of lists that the getter reads.
                Sequences.ReplaceWith(ConduitTypeGridControl.GetData(), value.Conduits);
                Sequences.ReplaceWith(CableTrayTypeGridControl.GetData(), value.CableTrays);
                Sequences.ReplaceWith(BuswayTypeGridControl.GetData(), value.Busways);
                Sequences.ReplaceWith(MCCableTypeGridControl.GetData(), value.MCCables);
                Sequences.ReplaceWith(FlexTypeGridControl.GetData(), value.Flexes);
                Sequences.ReplaceWith(PathwayTypeGridControl.GetData(), value.Pathways);
                Sequences.ReplaceWith(DuctTypeGridControl.GetData(), value.Ducts);
                Sequences.ReplaceWith(FlexDuctTypeGridControl.GetData(), value.FlexDucts);
                Sequences.ReplaceWith(PipesTypeGridControl.GetData(), value.Pipes);
                Sequences.ReplaceWith(FlexPipesTypeGridControl.GetData(), value.FlexPipes);
            }
        }

        protected override void LoadConfigurationFile()
        {
            var referenceDataPath = TextUtilities.ValueOrDefault(
                SystemFamilySettings.Default.ReferenceDataPath,
                Path.Combine(ReferenceLibrary.DirectoryPath, "SystemFamilyConfiguration.json"));

            try
            {
                // Reads the reference data file into the controls, then checks the file below.
                SavingUIConfiguration = JsonConvert.DeserializeObject<SystemTypeConfiguration>(File.ReadAllText(referenceDataPath));
            }
            catch (Exception ex)
            {
                // A read failure surfaces as a form exception naming the path and the original
                // message.
                throw new ConfigurationReferenceFormException(string.Concat(ReferenceLibraryMessages.ReferenceDataPathProblem.FormatWith(referenceDataPath), " :: ", ex.Message));
            }
            // The file is checked only after a successful read, and a failed check raises a
            // different exception type from a read failure.
            if (!ConfigurationFile.IsValid(referenceDataPath, true))
            {
                throw new ConfigurationReferenceFileIsBadException();
            }
        }

        /// <summary>
        /// Writes the current settings to the reference data file, which then counts as saved.
        /// </summary>
        internal override void SaveSettings()
        {
            JsonFile.Save(SavingUIConfiguration, ReferenceDataPath);
            // The baseline moves only after JsonFile.Save returns. If the save throws, the form
            // still counts as changed.
            BindConfiguration();
        }

        private void Browse_Click(object sender, EventArgs e)
        {
            var openFileDialog = new XtraOpenFileDialog()
            {
                CheckFileExists = true
            };
            // The dialog opens at the current text, and its filter appends a JSON entry to the
            // default filters.
            openFileDialog.InitialDirectory = ReferenceProjectTextEdit.Text;
            using (var dialog = ControlBindings.WithTitleAndFilter(openFileDialog, ReferenceProjectGroupControl.Text, string.Concat(FileDialogFilters.Default, @"Json Files (*.json)|*.json")))
            {
                // The text changes only on OK, so cancelling keeps the previous path.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ReferenceProjectTextEdit.Text = dialog.FileName;
                }
            }
        }

        private void SystemFamilyConfigurationForm_Load(object sender, EventArgs e)
        {
            // The validator and change tracker are set up on Load, after the constructor has
            // already filled the controls.
            RegisterValidator(new FormValidator(this, true));
            ConfigurationHost.ChangeTracker.Register(new Func<bool>(IsConfigurationSaved));
        }

        private bool IsConfigurationSaved()
        {
            // Comparing serialized JSON tests equality by content, because the getter always
            // returns a new instance. Example: identical grids give equal strings, so the form
            // counts as saved.
            return string.Equals(JsonFile.Serialize<SystemTypeConfiguration>(LastSavedConfiguration), JsonFile.Serialize<SystemTypeConfiguration>(SavingUIConfiguration));
        }

        private string ValidateReferenceProject(TextEdit textEdit)
        {
            // Returns null for an existing file, otherwise a message that includes the group
            // caption.
            if (File.Exists(ReferenceProjectTextEdit.Text))
            {
                return null;
            }
            return ReferenceLibraryMessages.ReferenceProjectNotFound.FormatWith(ReferenceProjectGroupControl.Text);
        }
    }
}
