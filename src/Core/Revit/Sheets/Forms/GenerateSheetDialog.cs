/*
 * Shows a modal dialog where the user picks a title block family and one of its types, returning
 * both names, or a default tuple when the dialog is not confirmed. The constructor wires the
 * family combo so each selection refills the type combo from the lookup and selects its first
 * type. ShowGenerateSheetDialog fills the family list and syncs the open-sheets checkbox with the
 * shared sheet settings.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Sheets.Forms;

internal sealed partial class GenerateSheetDialog : ValidatableForm
{
    private GenerateSheetDialog(Dictionary<string, string[]> familyLookup)
    {
        InitializeComponent();

        TitleBlockComboEdit.SelectedIndexChanged += (_, _) =>
        {
            TitleBlockTypeComboEdit.Properties.Items.Clear();

            var types = familyLookup.GetValueOrFallback(TitleBlockComboEdit.Text, []);
            TitleBlockTypeComboEdit.Properties.Items.AddRange(types);
            TitleBlockTypeComboEdit.Text = types.FirstOrFallback(string.Empty);
        };

        Validator.Validate(TitleBlockComboEdit, TitleBlockLabel);
        // A type is required only once a family is chosen.
        Validator.Validate(TitleBlockTypeComboEdit, TitleBlockTypeLabel)
                  .When(() => TitleBlockComboEdit.Text != string.Empty);
    }

    public static (string TitleBlock, string TitleBlockType) ShowGenerateSheetDialog(Document document, IWin32Window owner, string title, string prompt, Stream iconStream, bool openSheet = true, bool lastOpenSheet = true)
    {
        var titleBlocks = document.GetTitleBlocks();
        
        using var dialog = new GenerateSheetDialog(document.GetTitleBlockTypes());

        dialog.Text = title;
        dialog.Owner = owner as ValidatableForm;

        ControlBindings.ShowForm(dialog, iconStream, null, false);

        if (openSheet)
        {
            // The leading empty entry lets the user choose no title block, which also lifts the
            // type check.
            dialog.TitleBlockComboEdit.Properties.Items.Add(string.Empty);
        }

        dialog.TitleBlockComboEdit.Properties.Items.AddRange(titleBlocks);

        dialog.TitleBlockComboEdit.Text = prompt;
        dialog.OpenSheetsCheckEdit.Checked = ImportWizard.Instance.SheetSettings.OpenSheets;
        dialog.OpenSheetsCheckEdit.Enabled = lastOpenSheet;

        if (dialog.ShowDialog(owner) == DialogResult.OK)
        {
            ImportWizard.Instance.SheetSettings.OpenSheets = dialog.OpenSheetsCheckEdit.Checked;
            return (dialog.TitleBlockComboEdit.Text, dialog.TitleBlockTypeComboEdit.Text);
        }
        // Both names are null here.
        return default;
    }
}
