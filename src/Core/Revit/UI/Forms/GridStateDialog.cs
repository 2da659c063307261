/*
 * Shows a dialog for managing named layout states of a DevExpress GridView: it lists the states
 * stored in GridSettings under a key together with an original state, and lets the user rename,
 * delete, save as, or mark one as default. Three check boxes change options on the selected state
 * and reapply it to the view at once. Every edit goes through
 * StateComboBoxEdit_SelectValueChanged, which remembers the selected state, runs the edit,
 * rebuilds the combo items and selects again. When the form closes, the states other than the
 * original one and the default id are written back to the list object loaded at construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Core.UI.Forms;
using static alleBex.Core.Revit.UI.FormHelpers.FormHelper;

namespace alleBex.Core.Revit.UI.Forms;

internal sealed partial class GridStateDialog : ValidatableForm
{
    private IContainer? components = null;
    private SimpleButton RenameStateButton;
    private SimpleButton DeleteStateButton;
    private ComboBoxEdit StateComboBoxEdit;
    private ConfigurationFormAction ConfigurationFormAction;
    private GroupControl GridStatesGroupControl;
    private SimpleButton SaveAsButton;
    private SimpleButton SetDefaultStateButton;
    private LabelControl DefaultLabelControl;
    private CheckEdit ShowGroupedColumnsCheckEdit;
    private CheckEdit BestFitColumnsCheckEdit;
    private CheckEdit EnableSumCountCheckEdit;

    public GridStateDialog(
        GridView? view,
        string stateConfigurationKey,
        GridState originalState,
        GridState currentState
    )
    {
        InitializeComponent();

        // A null view stops the constructor right after InitializeComponent, so no settings are
        // read and no handlers are attached. GetCheckEditStates depends on this.
        if (view is null)
        {
            return;
        }

        Text = GridStateFormText;
        // Tag keeps the resource text as a format template, because the Text property is
        // overwritten with the formatted result on each refresh.
        DefaultLabelControl.Tag = DefaultLabelControl.Text;
        View = view;
        OriginalState = originalState;
        CurrentState = currentState;
        var savedStateList = GridSettings.GetGridStateList(stateConfigurationKey);
        // The spread builds a new list, so edits stay off savedStateList.States until the form
        // closes.
        StateList = [.. savedStateList.States];

        if (OriginalState is not null)
        {
            // The original state is offered for selection, but IsSavedState drops it again when
            // the list is written back.
            StateList.Add(OriginalState);
        }

        // This is null when the stored id matches no state; the first refresh then falls back to
        // CurrentState.
        DefaultState = StateList.FirstOrDefault(x => x.Id == savedStateList.DefaultStateId);

        CheckEdit[] checkEdits =
        [
            ShowGroupedColumnsCheckEdit,
            BestFitColumnsCheckEdit,
            EnableSumCountCheckEdit,
        ];
        checkEdits.ForEach(checkEdit => checkEdit.CheckedChanged += CheckEdit_OnCheckedChanged);

        StateComboBoxEdit.SelectedValueChanged += StateComboBoxEdit_OnSelectedValueChanged;

        StateComboBoxEdit_SelectValueChanged(null);

        // Edits reach the stored list only here, whatever button closes the form.
        FormClosed += (_, _) =>
        {
            savedStateList.States = [.. StateList.Where(IsSavedState)];
            savedStateList.DefaultStateId = DefaultState?.Id ?? string.Empty;
        };
    }

    internal static (
        string ShowOnlyPopulatedColumnsText,
        string ShowOnlyPopulatedColumnsHint,
        string BestFitAllColumnsText,
        string BestFitAllColumnsHint,
        string ShowGridSumCountText,
        string ShowGridSumCountHint
    ) GetCheckEditStates()
    {
        // The other arguments are never read, because the null view ends the constructor early;
        // the instance only supplies resource captions and tooltips and is disposed by the using.
        using var gridStateDialog = new GridStateDialog(null, null!, null!, null!);
        return (
            gridStateDialog.ShowGroupedColumnsCheckEdit.Text,
            gridStateDialog.ShowGroupedColumnsCheckEdit.ToolTip,
            gridStateDialog.BestFitColumnsCheckEdit.Text,
            gridStateDialog.BestFitColumnsCheckEdit.ToolTip,
            gridStateDialog.EnableSumCountCheckEdit.Text,
            gridStateDialog.EnableSumCountCheckEdit.ToolTip
        );
    }

    internal static string HelpLinkUrl { get; set; }

    // ------------------------------------

    private GridView View { get; }
    private List<GridState> StateList { get; }
    /// <summary>
    /// Matches the combo text by name, so the first state with that name wins, and this is null
    /// when no name matches.
    /// </summary>
    private GridState? CurrentGridState => StateList.FirstOrDefault(IsSelectedState);
    private GridState OriginalState { get; }
    private GridState CurrentState { get; }
    private GridState? DefaultState { get; set; }

    /// <summary>
    /// Rename, delete and Save As treat the built-in original and current states like "no
    /// selection", so they cannot be renamed or deleted.
    /// </summary>
    private bool IsNoStateSelected
    {
        get
        {
            return CurrentGridState is null
                || CurrentGridState == OriginalState
                || CurrentGridState == CurrentState;
        }
    }

    // ------------------------------------

    private void StateComboBoxEdit_SelectValueChanged(Action? onSelectValueChanged)
    {
        var currentGridState = CurrentGridState;

        onSelectValueChanged?.Invoke();

        StateComboBoxEdit.Properties.Items.Clear();

        StateComboBoxEdit.Properties.Items.AddRange(
            [
                .. StateList
                    .Select(gridState => gridState.Name)
                    .OrderBy(name => name),
            ]
        );

        // Clearing it first means the following assignment is a change even when the name is
        // unchanged.
        StateComboBoxEdit.EditValue = null;
        StateComboBoxEdit.EditValue = StateList.Contains(currentGridState!)
            ? currentGridState!.Name
            : CurrentState.Name;

        // If the default was deleted or never found, including when it is null, CurrentState
        // becomes the default.
        if (!StateList.Contains(DefaultState!))
        {
            DefaultState = CurrentState;
        }

        DefaultLabelControl.Text = string.Format(
            DefaultLabelControl.Tag.ToString(),
            DefaultState?.Name ?? ""
        );
    }

    private void RenameStateButton_Click(object? sender, EventArgs e)
    {
        if (IsNoStateSelected)
        {
            return;
        }

        var name = ShowEditableTextDialog(RenameStateFormText, CurrentGridState!.Name, true);

        if (name.IsNullOrEmpty())
        {
            return;
        }

        // The rename runs inside the refresh, so the captured object carries its new name when the
        // selection is restored.
        StateComboBoxEdit_SelectValueChanged(OnRenameValueChanged);

        void OnRenameValueChanged()
        {
            CurrentGridState!.Name = name;
        }
    }

    private void DeleteStateButton_Click(object? sender, EventArgs e)
    {
        // After deleting a user state, the refresh falls back to selecting CurrentState.
        if (!IsNoStateSelected)
        {
            StateComboBoxEdit_SelectValueChanged(OnDeleteValueChanged);
        }

        void OnDeleteValueChanged()
        {
            StateList.Remove(CurrentGridState!);
        }
    }

    private void SetDefaultStateButton_Click(object? sender, EventArgs e)
    {
        // Unlike rename and delete, this runs for any selection, including the built-in states.
        StateComboBoxEdit_SelectValueChanged(OnSetDefaultValueChanged);

        void OnSetDefaultValueChanged()
        {
            DefaultState = CurrentGridState;
        }
    }

    private void SaveAsButton_Click(object? sender, EventArgs e)
    {
        string name = SaveStateAsFormText,
            gridName = !IsNoStateSelected ? CurrentGridState!.Name : NewStateName;

        name = ShowEditableTextDialog(name, gridName, false);

        if (name.IsNullOrEmpty())
        {
            return;
        }

        // The name match ignores case, so typing "Layout" when "layout" exists renames that state
        // and overwrites its layout instead of adding a second entry.
        var gridState = StateList.FirstOrDefault(x => x.Name.EqualsIgnoreCase(name));

        if (gridState is null)
        {
            gridState = new GridState();
            StateList.Add(gridState);
        }

        gridState.Name = name;
        // Captures the view's present layout into the state.
        _ = gridState.SaveLayout(View);
        StateComboBoxEdit_SelectValueChanged(null);
        StateComboBoxEdit.EditValue = name;

        // Reapplies the selected state so its stored options take effect on the view.
        _ = CurrentGridState!.RestoreLayout(View);
    }

    private void CheckEdit_OnCheckedChanged(object? sender, EventArgs? e)
    {
        var gridState = CurrentGridState;

        // With nothing selected, the check box change is not stored anywhere.
        if (gridState is null)
        {
            return;
        }

        if (ReferenceEquals(sender, ShowGroupedColumnsCheckEdit))
        {
            gridState.ShowGroupedColumns = ShowGroupedColumnsCheckEdit.Checked;
        }
        else if (ReferenceEquals(sender, BestFitColumnsCheckEdit))
        {
            gridState.AutoFitColumns = BestFitColumnsCheckEdit.Checked;
        }
        else if (ReferenceEquals(sender, EnableSumCountCheckEdit))
        {
            gridState.EnableGridSum = EnableSumCountCheckEdit.Checked;
        }

        _ = gridState.RestoreLayout(View);
    }

    /// <summary>
    /// This comparison is exact and case-sensitive, unlike the lookup in Save As.
    /// </summary>
    private bool IsSelectedState(GridState gridState) =>
        gridState.Name == Convert.ToString(StateComboBoxEdit.EditValue);

    /// <summary>
    /// Compared by reference, so a state that only shares the original's name is still saved.
    /// </summary>
    private bool IsSavedState(GridState gridState) =>
        !ReferenceEquals(gridState, OriginalState);

    private void UpdateButtonEnabled(SimpleButton button) =>
        button.Enabled = !IsNoStateSelected;

    // ------------------------------------

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// BeginInit and SuspendLayout hold back property and layout updates until the matching EndInit
    /// and ResumeLayout calls at the end.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(GridStateDialog));
        RenameStateButton = new SimpleButton();
        DeleteStateButton = new SimpleButton();
        StateComboBoxEdit = new ComboBoxEdit();
        ConfigurationFormAction = new ConfigurationFormAction();
        GridStatesGroupControl = new GroupControl();
        SetDefaultStateButton = new SimpleButton();
        SaveAsButton = new SimpleButton();
        DefaultLabelControl = new LabelControl();
        ShowGroupedColumnsCheckEdit = new CheckEdit();
        BestFitColumnsCheckEdit = new CheckEdit();
        EnableSumCountCheckEdit = new CheckEdit();
        ((ISupportInitialize)StateComboBoxEdit.Properties).BeginInit();
        ((ISupportInitialize)GridStatesGroupControl).BeginInit();
        GridStatesGroupControl.SuspendLayout();
        ((ISupportInitialize)ShowGroupedColumnsCheckEdit.Properties).BeginInit();
        ((ISupportInitialize)BestFitColumnsCheckEdit.Properties).BeginInit();
        ((ISupportInitialize)EnableSumCountCheckEdit.Properties).BeginInit();
        SuspendLayout();
        //
        // RenameStateButton
        //
        resources.ApplyResources(RenameStateButton, "RenameStateButton");
        RenameStateButton.Name = "RenameStateButton";
        RenameStateButton.Click += RenameStateButton_Click;
        //
        // DeleteStateButton
        //
        resources.ApplyResources(DeleteStateButton, "DeleteStateButton");
        DeleteStateButton.Name = "DeleteStateButton";
        DeleteStateButton.Click += DeleteStateButton_Click;
        //
        // StateComboBoxEdit
        //
        resources.ApplyResources(StateComboBoxEdit, "StateComboBoxEdit");
        StateComboBoxEdit.Name = "StateComboBoxEdit";
        StateComboBoxEdit.Properties.AutoHeight = false;
        StateComboBoxEdit.Properties.Buttons.AddRange(
            new EditorButton[]
            {
                new EditorButton(
                    (ButtonPredefines)resources.GetObject("StateComboBoxEdit.Properties.Buttons")
                ),
            }
        );
        StateComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        //
        // ConfigurationFormAction
        //
        resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
        ConfigurationFormAction.ApplyButtonVisible = false;
        ConfigurationFormAction.CancelButtonVisible = false;
        ConfigurationFormAction.HelpButtonVisible = true;
        ConfigurationFormAction.Name = "ConfigurationFormAction";
        ConfigurationFormAction.OkButtonVisible = true;
        ConfigurationFormAction.SaveButtonVisible = false;
        //
        // GridStatesGroupControl
        //
        resources.ApplyResources(GridStatesGroupControl, "GridStatesGroupControl");
        GridStatesGroupControl.Controls.Add(SetDefaultStateButton);
        GridStatesGroupControl.Controls.Add(SaveAsButton);
        GridStatesGroupControl.Controls.Add(StateComboBoxEdit);
        GridStatesGroupControl.Controls.Add(RenameStateButton);
        GridStatesGroupControl.Controls.Add(DeleteStateButton);
        GridStatesGroupControl.Name = "GridStatesGroupControl";
        //
        // SetDefaultStateButton
        //
        resources.ApplyResources(SetDefaultStateButton, "SetDefaultStateButton");
        SetDefaultStateButton.Name = "SetDefaultStateButton";
        SetDefaultStateButton.Click += SetDefaultStateButton_Click;
        //
        // SaveAsButton
        //
        resources.ApplyResources(SaveAsButton, "SaveAsButton");
        SaveAsButton.Name = "SaveAsButton";
        SaveAsButton.Click += SaveAsButton_Click;
        //
        // DefaultLabelControl
        //
        resources.ApplyResources(DefaultLabelControl, "DefaultLabelControl");
        DefaultLabelControl.Name = "DefaultLabelControl";
        DefaultLabelControl.Tag = "";
        //
        // ShowGroupedColumnsCheckEdit
        //
        resources.ApplyResources(ShowGroupedColumnsCheckEdit, "ShowGroupedColumnsCheckEdit");
        ShowGroupedColumnsCheckEdit.Name = "ShowGroupedColumnsCheckEdit";
        ShowGroupedColumnsCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
        ShowGroupedColumnsCheckEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        ShowGroupedColumnsCheckEdit.Properties.AutoWidth = true;
        ShowGroupedColumnsCheckEdit.Properties.Caption = resources.GetString(
            "ShowGroupedColumnsCheckEdit.Properties.Caption"
        );
        //
        // BestFitColumnsCheckEdit
        //
        resources.ApplyResources(BestFitColumnsCheckEdit, "BestFitColumnsCheckEdit");
        BestFitColumnsCheckEdit.Name = "BestFitColumnsCheckEdit";
        BestFitColumnsCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
        BestFitColumnsCheckEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        BestFitColumnsCheckEdit.Properties.AutoWidth = true;
        BestFitColumnsCheckEdit.Properties.Caption = resources.GetString(
            "BestFitColumnsCheckEdit.Properties.Caption"
        );
        //
        // EnableSumCountCheckEdit
        //
        resources.ApplyResources(EnableSumCountCheckEdit, "EnableSumCountCheckEdit");
        EnableSumCountCheckEdit.Name = "EnableSumCountCheckEdit";
        EnableSumCountCheckEdit.Properties.Caption = resources.GetString(
            "EnableSumCountCheckEdit.Properties.Caption"
        );
        //
        // GridStateDialog
        //
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(EnableSumCountCheckEdit);
        Controls.Add(BestFitColumnsCheckEdit);
        Controls.Add(ShowGroupedColumnsCheckEdit);
        Controls.Add(DefaultLabelControl);
        Controls.Add(GridStatesGroupControl);
        Controls.Add(ConfigurationFormAction);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "GridStateDialog";
        ((ISupportInitialize)StateComboBoxEdit.Properties).EndInit();
        ((ISupportInitialize)GridStatesGroupControl).EndInit();
        GridStatesGroupControl.ResumeLayout(false);
        ((ISupportInitialize)ShowGroupedColumnsCheckEdit.Properties).EndInit();
        ((ISupportInitialize)BestFitColumnsCheckEdit.Properties).EndInit();
        ((ISupportInitialize)EnableSumCountCheckEdit.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
