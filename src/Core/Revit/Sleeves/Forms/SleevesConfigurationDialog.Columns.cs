using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using alleBex.Core.Revit.Sleeves.Enums;

namespace alleBex.Core.Revit.Sleeves.Forms;

internal sealed partial class SleevesConfigurationDialog
{
    public SleevesConfigurationDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The families loaded in the document, offered as sleeve families.
    /// </summary>
    private IEnumerable<Family> SleeveFamilies => ActiveDocumentContext.ActiveDocument.Families();

    /// <summary>
    /// The families loaded in the document, offered as box-out families.
    /// </summary>
    private IEnumerable<Family> BoxOutFamilies => ActiveDocumentContext.ActiveDocument.Families();

    private static void InitializeComboBox<T>(RepositoryItemComboBox comboBox, IEnumerable<T> values, TextEditStyles textEditStyle)
    {
        comboBox.Items.Clear();
        comboBox.Items.AddRange(values.Cast<object>().ToArray());
        comboBox.TextEditStyle = textEditStyle;
    }

    /// <summary>
    /// Imperial widths are picked from the increments list; metric widths are typed.
    /// </summary>
    private RepositoryItem IncrementWidthByOptionToRepositoryItem(IncrementByOption option) =>
        option == IncrementByOption.Imperial ? IncrementWidthRepositoryItemComboBox : SleevesIncrementWidthRepositoryItemTextEdit;

    /// <summary>
    /// A new increment option drops the width taken from the other option's list.
    /// </summary>
    private void ButtonPropertyChanged(object sender, CellValueChangedEventArgs e)
    {
        if (e.Column == SleevesIncrementWidthByOptionGridColumn && SleevesGridView.GetRow(e.RowHandle) is SleevePlacementDefinition definition)
        {
            definition.IncrementWidthValueDisplayValue = null;
            SleevesGridView.RefreshRow(e.RowHandle);
        }
    }

    private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e) => LoadBoxOutRuleNames();

    private void BoxOutGridView_CellValueChanged(object sender, CellValueChangedEventArgs e) => LoadBoxOutRuleNames();

    private void BoxOutGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) => LoadBoxOutRuleNames();

    /// <summary>
    /// A sleeve rule converts to one of the box-out rules by name.
    /// </summary>
    private void LoadBoxOutRuleNames() =>
        InitializeComboBox(SleevesConvertToBoxOutComboBox,
            Model.BoxOutPlacementDefinitions.Select(definition => definition.RuleName).Where(name => !string.IsNullOrEmpty(name)).Distinct(),
            TextEditStyles.DisableTextEditor);

    private void ConfigureColumn(GridColumn column) => SetDecimalFormatSettings(column);

    /// <summary>
    /// Number columns show their values as plain numbers.
    /// </summary>
    private static void SetDecimalFormatSettings(GridColumn column)
    {
        if (column.ColumnType == typeof(decimal) || column.ColumnType == typeof(double))
        {
            column.DisplayFormat.FormatType = FormatType.Numeric;
            column.DisplayFormat.FormatString = "G";
        }
    }
}
