using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Properties;

namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    /// <summary>
    /// This form will allow a user to create/configure their own custom library
    /// which the program will use to populate the family browser dropdown
    /// </summary>
    internal sealed partial class CustomLibraryConfiguration : ValidatableForm
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomLibraryConfiguration"/>
        /// class.
        /// </summary>
        ///
        /// <returns>
        /// A new instance of <see cref="CustomLibraryConfiguration"/>
        /// </returns>
        private CustomLibraryConfiguration()
        {

            // This call is required by the designer.
            InitializeComponent();

            // Fill in the names shown in the caption of the default library check box
            DisableDefaultLibraryCheckEdit.Text = string.Format(DisableDefaultLibraryCheckEdit.Text,
                                                                ActiveDocumentContext.ExtensionName,
                                                                new ProductInfo().DefaultLibraryName);

            // Subscribe to event invoked by base class when its OK button is clicked and it passes
            // validation
            OkClicked += CustomLibraryOk_Clicked;
        }

        /// <summary>
        /// Gets or sets the url to the help link
        /// </summary>
        internal static string HelpLinkUrl
        {
            get;
            set;
        } = new ProductInfo().FamilyBrowserCustomLibraryHelpUrl;

        /// <summary>
        /// Shows the dialog to configure the custom content library
        /// </summary>
        ///
        /// <returns>
        /// True if user clicked OK and all settings were saved; False otherwise.
        /// </returns>
        public static bool ShowConfigurationDialog()
        {
            using (var form = new CustomLibraryConfiguration())
            {
                // Populate controls with existing values
                form.CustomLibraryLocationTextEdit.Text = Settings.Default.FamilyBrowserCustomLocation;

                form.DisableDefaultLibraryCheckEdit.Checked = Settings.Default
                                                                      .DisableFamilyBrowserDefaultLibrary;

                form.Custom1TextEdit.Text = Settings.Default.FamilyBrowserCustomColumns.Custom1;
                form.Custom2TextEdit.Text = Settings.Default.FamilyBrowserCustomColumns.Custom2;
                form.Custom3TextEdit.Text = Settings.Default.FamilyBrowserCustomColumns.Custom3;
                form.Custom4TextEdit.Text = Settings.Default.FamilyBrowserCustomColumns.Custom4;
                form.Custom5TextEdit.Text = Settings.Default.FamilyBrowserCustomColumns.Custom5;

                // Set up the dialog's icon and help link
                ControlBindings.ConfigureDialog(form,
                                                new ProductInfo().FamilyBrowserIcon,
                                                HelpLinkUrl,
                                                false);

                // Show the configuration form
                if (form.ShowDialog(ActiveDocumentContext.MainWindowHandle) != DialogResult.OK)
                {
                    // Cancelling leaves every setting as it was.
                    return false;
                }

                // Save settings
                Settings.Default.FamilyBrowserCustomLocation = form.CustomLibraryLocationTextEdit.Text;

                Settings.Default.DisableFamilyBrowserDefaultLibrary = form.DisableDefaultLibraryCheckEdit.Checked;

                Settings.Default.FamilyBrowserCustomColumns.Custom1 = form.Custom1TextEdit.Text;
                Settings.Default.FamilyBrowserCustomColumns.Custom2 = form.Custom2TextEdit.Text;
                Settings.Default.FamilyBrowserCustomColumns.Custom3 = form.Custom3TextEdit.Text;
                Settings.Default.FamilyBrowserCustomColumns.Custom4 = form.Custom4TextEdit.Text;
                Settings.Default.FamilyBrowserCustomColumns.Custom5 = form.Custom5TextEdit.Text;

                // Return result
                return true;
            }
        }

        /// <summary>
        /// Handles a browse click event by displaying a Windows folder explorer
        /// and allowing the user to select a folder
        /// </summary>
        /// 
        /// <param name="sender">
        /// Reference to the object initiating the event
        /// </param>
        /// 
        /// <param name="e">
        /// Data for the event
        /// </param>
        private void BrowseButton_Click(object sender,
                                        EventArgs e)
        {
            // An empty start path is used when the typed folder does not exist, so the dialog
            // never opens on a missing folder.
            using (var folderDialog = ControlBindings.Track(new XtraFolderBrowserDialog
                                                            {
                                                                Title = LocationGroupControl.Text,
                                                                SelectedPath = !Directory.Exists(CustomLibraryLocationTextEdit.Text) ?
                                                                    string.Empty :
                                                                    CustomLibraryLocationTextEdit.Text
                                                            },
                                                            null))
            {
                if (folderDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The text box changes only on OK; cancelling the browser keeps what was
                    // typed.
                    CustomLibraryLocationTextEdit.Text = folderDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Handler for click events from the "Create Library" button; reads the library
        /// definition, writes the content library file next to it and offers to use its folder
        /// as the custom library location
        /// </summary>
        /// 
        /// <param name="sender">
        /// Reference to the object initiating the event
        /// </param>
        /// 
        /// <param name="e">
        /// Data for the event
        /// </param>
        private void CreateExcelLibraryButton_Click(object sender,
                                                    EventArgs e)
        {
            if (!TryLoadContentLibrary(this,
                                       out string libraryFile,
                                       out ContentLibraryData contentLibrary,
                                       out string errorMessage))
            {
                // A failure without a message returns quietly; only a non-empty message is shown
                // to the user.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    MessageDialog.ShowError(errorMessage, ApplicationBase.AddInTitle);
                }

                return;
            }

            // The library file is written next to the definition file under the same base name.
            // For example, C:\Lib\Doors.xlsx gives C:\Lib\Doors followed by
            // ContentLibraryFileExtension.
            string outputFile = Path.Combine(Path.GetDirectoryName(libraryFile),
                                             Path.GetFileNameWithoutExtension(libraryFile) +
                                             Resources.ContentLibraryFileExtension);

            ContentLibraryStorage.Save(contentLibrary, outputFile);

            MessageDialog.ShowInformation(string.Format(Resources.FamilyBrowserLibraryCreatedMessage,
                                                        Resources.FamilyBrowserLibraryName));

            // The folder offered is always the definition file's own folder, since the output was
            // placed there.
            UpdateLibraryLocation(Path.GetDirectoryName(outputFile));
        }

        /// <summary>
        /// Asks for a library definition file and reads its rows into a content library; false
        /// when the user cancels, or with the reason when the file cannot be read
        /// </summary>
        private static bool TryLoadContentLibrary(IWin32Window owner,
                                                  out string libraryFile,
                                                  out ContentLibraryData contentLibrary,
                                                  out string errorMessage)
        {
            libraryFile = null;
            contentLibrary = null;
            errorMessage = null;

            using (var fileDialog = new XtraOpenFileDialog { Filter = Resources.ExcelFileFilter, CheckFileExists = true })
            {
                if (fileDialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }

                libraryFile = fileDialog.FileName;
            }

            if (!ExcelFileHelper.TryReadRows(libraryFile, out List<Dictionary<string, string>> rows, out errorMessage))
            {
                return false;
            }

            contentLibrary = new ContentLibraryData
                             {
                                 ContentItems = rows.Select(row => new ContentItemData
                                                                   {
                                                                       Family = Cell(row, RequiredColumnNames.Family),
                                                                       Type = Cell(row, RequiredColumnNames.Type),
                                                                       TypeDisplay = Cell(row, RequiredColumnNames.TypeDisplay),
                                                                       TypeDiplaySortable = ToSortableText(Cell(row, RequiredColumnNames.TypeDisplay)),
                                                                       Path = Cell(row, RequiredColumnNames.FilePath),
                                                                       CategoryId = Cell(row, RequiredColumnNames.CategoryId),
                                                                       SubCategoryId = Cell(row, RequiredColumnNames.SubCategoryId),
                                                                       SubCategoryIdSortable = ToSortableText(Cell(row, RequiredColumnNames.SubCategoryId)),
                                                                       Manufacturer = Cell(row, RequiredColumnNames.Manufacturer),
                                                                       Model = Cell(row, OptionalColumnNames.Model),
                                                                       HardwareType = Cell(row, OptionalColumnNames.HardwareType),
                                                                       HardwareSize = Cell(row, OptionalColumnNames.HardwareSize),
                                                                       HardwareFinish = Cell(row, OptionalColumnNames.HardwareFinish),
                                                                       CustomImageFile = Cell(row, OptionalColumnNames.CustomImage),
                                                                       Custom1 = Cell(row, OptionalColumnNames.Custom1),
                                                                       Custom2 = Cell(row, OptionalColumnNames.Custom2),
                                                                       Custom3 = Cell(row, OptionalColumnNames.Custom3),
                                                                       Custom4 = Cell(row, OptionalColumnNames.Custom4),
                                                                       Custom5 = Cell(row, OptionalColumnNames.Custom5)
                                                                   })
                                                    .ToArray()
                             };

            return true;

            string Cell(Dictionary<string, string> row, string column) => row.TryGetValue(column, out string value) ? value : string.Empty;
        }

        /// <summary>
        /// Asks the user whether the given folder should become the custom library location,
        /// unless it already is
        /// </summary>
        /// 
        /// <param name="libraryFolder">
        /// Folder holding the library that was just created
        /// </param>
        private void UpdateLibraryLocation(string libraryFolder)
        {
            // Paths are compared without regard to case, but "C:\Lib" and "C:\Lib\" still count as
            // different, so the user is asked in that case.
            if (!string.Equals(CustomLibraryLocationTextEdit.Text, libraryFolder, StringComparison.OrdinalIgnoreCase))
            {
                if (MessageDialog.AskYesNo(string.Concat(Resources.FamilyBrowserUseLibraryLocationQuestion,
                                                         Environment.NewLine,
                                                         libraryFolder)))
                {
                    // Only the text box changes here; the setting is saved only if the dialog is
                    // later closed with OK.
                    CustomLibraryLocationTextEdit.Text = libraryFolder;
                }
            }
        }

        /// <summary>
        /// Rewrites every number found in a text with a uniform format, so that texts sort in
        /// their natural numeric order
        /// </summary>
        /// 
        /// <param name="value">
        /// Text to convert
        /// </param>
        /// 
        /// <returns>
        /// The text with its numbers reformatted, or the text itself if it holds no number
        /// </returns>
        private static string ToSortableText(string value)
        {
            // Each entry records where a number starts in the text, the exact characters it took
            // up, and its parsed value. Entries are added in ascending start order and never
            // overlap, because the next search begins after the characters already taken.
            var numbers = new List<(int Start, string Text, double Number)>();
            // A number can only start at a digit, so a sign or decimal point in front of the first
            // digit stays in the surrounding text.
            int start = FindNextDigit(0);

            while (start != -1)
            {
                double number = 0;
                string text = string.Empty;
                int next = start;

                // Take the longest text from this position that still parses as a number
                for (int end = start; end < value.Length; end++)
                {
                    // A candidate is never allowed to end on a space, so trailing blanks stay in
                    // the surrounding text.
                    if (value[end] != ' ')
                    {
                        string candidate = value.Substring(start, end + 1 - start);

                        if (double.TryParse(candidate,
                                            ActiveDocumentContext.NumberStyle,
                                            CultureInfo.InvariantCulture,
                                            out double parsed))
                        {
                            text = candidate;
                            number = parsed;
                            next = end + 1;
                        }
                    }
                }

                numbers.Add((start, text, number));
                // Searching resumes after the last character that parsed, so the digits of this
                // number are not visited again.
                start = FindNextDigit(next);
            }

            if (!numbers.Any())
            {
                return value;
            }

            string result = string.Empty;
            int remainderEnd = value.Length;

            // The result is built from the right. remainderEnd marks where the part already built
            // begins, so each step adds one reformatted number plus the plain text up to that
            // mark. For example, "Size 10 x 2" becomes F(2), then F(10) + " x " + F(2), and
            // finally "Size " + F(10) + " x " + F(2), where F applies SortableNumberFormat.
            foreach (var (itemStart, itemText, itemNumber) in numbers.OrderByDescending(n => n.Start))
            {
                int itemEnd = itemStart + itemText.Length;

                result = string.Concat(itemNumber.ToString(Resources.SortableNumberFormat),
                                       value.Substring(itemEnd, remainderEnd - itemEnd),
                                       result);

                remainderEnd = itemStart;
            }

            // Any text before the first number has not been copied yet and is added here.
            if (remainderEnd > 0)
            {
                result = string.Concat(value.Substring(0, remainderEnd), result);
            }

            return result;

            int FindNextDigit(int from)
            {
                for (int index = from; index < value.Length; index++)
                {
                    if (char.IsDigit(value[index]))
                    {
                        return index;
                    }
                }

                return -1;
            }
        }

        /// <summary>
        /// Handler for click events from the Definition File "Create" button; lets the user
        /// choose the definition file contents and location, then generates the Excel
        /// definition file
        /// </summary>
        /// 
        /// <param name="sender">
        /// Reference to the object initiating the event
        /// </param>
        /// 
        /// <param name="e">
        /// Data for the event
        /// </param>
        private void CreateDefinitionFileButton_Click(object sender,
                                                      EventArgs e)
        {
            FamilyBrowserExcelFileGenerator generator;
            ComItem worksheet;

            // Get current folder path
            string libraryPath = CustomLibraryLocationTextEdit.Text;

            // A path made only of blanks counts as empty. Whether the folder exists is not checked
            // here.
            if (string.IsNullOrEmpty(libraryPath.Trim()))
            {
                MessageDialog.ShowError(string.Format(Resources.FamilyBrowserLibraryLocationRequired,
                                                      LocationGroupControl.Text));
                return;
            }

            // Cancelling the generator choice returns before any file or workbook is created.
            if (!GenerateExcelFileDialog.TryGenerateExcelFile(CreateDefinitionFileButton.Text,
                                                               libraryPath,
                                                               out generator))
            {
                return;
            }

            string file = ExcelFileHelper.PromptForSaveLocation(this,
                                                                libraryPath,
                                                                Resources.ExcelFileFilter,
                                                                string.Format(Resources.FamilyBrowserDefinitionFileSaveTitle,
                                                                              Resources.FamilyBrowserDefinitionFile),
                                                                false);

            // A null path means the save prompt was cancelled.
            if (file == null)
            {
                return;
            }

            IComSession excelSession;
            ComNode workbook;

            // The workbook is created only if the file can be written. Either failure returns
            // without a message from this method.
            if (!FileHelper.EnsureFileCanBeWritten(file, true, false) ||
                !ExcelFileHelper.TryCreateWorkbook(file, out excelSession, out workbook, out worksheet))
            {
                return;
            }

            // The form's caption serves as the title for the status and error messages below.
            string addinTitle = Text;

            ApplicationBase.ShowMessageBox(addinTitle, Properties.Resources.FamilyBrowserFileGenerateStarted,
                                           isStatusMessage: true);

            LogManager.GetLogger().Info(string.Concat(Resources.FamilyBrowserDefinitionFileLogPrefix,
                                                      generator.Name));

            // Only the Finished state leaves this true; cancelling or failing hides the workbook.
            bool showWorkbook = true;

            var progressDialog = new ProgressTrackerDialog();

            ProgressDialogState progressDialogState = progressDialog.SetOwner(this)
                                                                    .SetCaption(string.Format(Resources.FamilyBrowserFileGenerateMessage,
                                                                                              Resources.FamilyBrowserDefinitionFile))
                                                                    .SetImage(Resources.ExcelImage)
                                                                    .ShowProgressDialog(progress => generator.WriteDefinitions(worksheet, progress));

            switch (progressDialogState)
            {
                case ProgressDialogState.Finished:
                    // The workbook is saved as xlsx only after every definition has been written.
                    workbook.SaveAs(workbook.Key, ExcelFormats.SaveFormat.Xlsx, string.Empty);
                    MessageDialog.ShowInformation(Resources.FamilyBrowserDefinitionFileCreated);
                    break;

                case ProgressDialogState.Cancelled:
                    showWorkbook = false;
                    break;

                case ProgressDialogState.Failed:
                    ApplicationBase.ShowException(progressDialog.Exception, addinTitle);
                    showWorkbook = false;
                    break;
            }

            ApplicationBase.SetStatusMessage(addinTitle,
                                             !showWorkbook
                                                 ? Resources.FamilyBrowserFileGenerateCancelled
                                                 : Resources.FamilyBrowserFileGenerateFinished);

            // This runs for every outcome, so the Excel session is closed even after a cancel or a
            // failure.
            ExcelFileHelper.CloseWorkbook(excelSession, workbook, showWorkbook);
        }

        /// <summary>
        /// Upon click ok on this form, rebuild the ribbon menu libraries
        /// if any changes were made
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomLibraryOk_Clicked(object sender, EventArgs e)
        {
            // This runs when the base form raises OkClicked, while the dialog is still open. That
            // is before ShowConfigurationDialog copies the control values into Settings.
            FamilyBrowserCommand.ForceReload(this, true);
        }

        #region Column Names Internal Class


        /// <summary>
        /// Class that holds optional column name constants
        /// </summary>
        private static class OptionalColumnNames
        {
            public const string Model = "Model";
            public const string UnitOfMeasure = "alleBex_UnitofMeasure";
            public const string HardwareFinish = "alleBex_Hardware_Finish";
            public const string HardwareSize = "alleBex_Hardware_Size";
            public const string HardwareType = "alleBex_Hardware_Type";
            public const string CustomImage = "CustomImage";
            public const string Custom1 = "Custom1";
            public const string Custom2 = "Custom2";
            public const string Custom3 = "Custom3";
            public const string Custom4 = "Custom4";
            public const string Custom5 = "Custom5";
        }

        /// <summary>
        /// Class that holds required column name constants
        /// </summary>
        internal static class RequiredColumnNames
        {
            public const string Family = "Family";
            public const string Type = "Type";
            public const string TypeDisplay = "alleBexTypeDisplay";
            public const string FilePath = "FilePath";
            public const string CategoryId = "alleBexCategoryId";
            public const string SubCategoryId = "alleBexSubCategoryId";
            public const string Manufacturer = "Manufacturer";
        }

        #endregion
    }
}
