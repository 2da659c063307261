using System;

namespace alleBex.Core.Revit.UI.Forms;

internal sealed partial class GridStateDialog
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    private static string GridStateFormText => "";
    private static string RenameStateFormText => "";
    private static string SaveStateAsFormText => "";
    private static string NewStateName => "";

    /// <summary>
    /// Rename and delete follow the selection, and the selected state's options and layout are
    /// shown.
    /// </summary>
    private void StateComboBoxEdit_OnSelectedValueChanged(object? sender, EventArgs e)
    {
        UpdateButtonEnabled(RenameStateButton);
        UpdateButtonEnabled(DeleteStateButton);

        var gridState = CurrentGridState;

        if (gridState is null)
        {
            return;
        }

        ShowGroupedColumnsCheckEdit.SetCheckedSilently(gridState.ShowGroupedColumns);
        BestFitColumnsCheckEdit.SetCheckedSilently(gridState.AutoFitColumns);
        EnableSumCountCheckEdit.SetCheckedSilently(gridState.EnableGridSum);
        _ = gridState.RestoreLayout(View);
    }
}
