using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Settings.Forms;

/// <summary>
/// Provides the form used for selecting elements in the Autodesk® Revit® user interface.
/// </summary>
internal sealed partial class UserSelectionOverlay : XtraForm
{
    #region fields
    private IContainer? components;
    private CheckEdit SingleSelectionCheckEdit;
    private CheckEdit MultiSelectionCheckEdit;
    private ConfigurationFormAction ConfigurationFormAction;
    private GroupControl SelectionModeGroupControl;
    private LayoutControl SelectionModeLayoutControl;
    private LayoutControlGroup Root;
    private LayoutControlItem SingleSelectionLayoutControlItem;
    private LayoutControlItem MultiSelectionLayoutControlItem;
    private LabelControl PressEnterFeatureLabelControl;
    #endregion

    #region properties
    /// <summary>
    /// Gets the handler that opens the overlay for a selection and closes it on request.
    /// </summary>
    public static SelectionHelper.SelectionRequest SelectionHandler { get; } = CreateSelectionHandler();

    /// <summary>
    /// Gets the current actions that are to be taken while the form is open.
    /// </summary>
    private Queue<Action> Actions { get; } = new();

    /// <summary>
    /// Gets an object that is to be locked when altering the queued actions.
    /// </summary>
    private object Lock { get; } = new();

    /// <summary>
    /// Gets the currently selected element unique identifiers to pass from the internal
    /// selection function to the public function.
    /// </summary>
    private HashSet<ElementId> SelectedElementIds { get; }

    /// <summary>
    /// Gets or sets the current state of action to perform.
    /// </summary>
    private UserSelectionOverlayActionState State { get; set; }

    /// <summary>
    /// Gets or sets the current selection filter to use.
    /// </summary>
    private ISelectionFilter? Filter { get; set; }

    /// <summary>
    /// Gets or sets the current text to show in the prompt for making the selection.
    /// </summary>
    private string? Prompt { get; set; }
    
    /// <summary>
    /// Gets or sets a value indicating whether the last form to be opened used multi-selection mode.
    /// </summary>
    private static bool LastSelectedMethodWasMulti { get; set; } = false;

    /// <summary>
    /// Gets a timer to monitor for the selection mode hot keys.
    /// </summary>
    private System.Threading.Timer HotKeyTimer { get; }
    #endregion

    #region methods
    /// <summary>
    /// Creates the handler that opens a new overlay for each selection request and closes the current one on request.
    /// </summary>
    /// <returns>
    /// The selection handler.
    /// </returns>
    private static SelectionHelper.SelectionRequest CreateSelectionHandler()
    {
        UserSelectionOverlay? overlay = null;
        return new SelectionHelper.SelectionRequest(
            new SelectionHelper.ElementPicker((document, filter, prompt, preSelection) =>
            {
                // The shared overlay variable is what lets the close action reach the form of the
                // selection that is running.
                overlay = new UserSelectionOverlay();
                ControlBindings.ShowForm(overlay, (CommandBase2)null, true);
                if (preSelection != null)
                {
                    // This is queued before the form is shown, so the preselection is highlighted
                    // before the first pick that Load queues.
                    overlay.EnqueueAction(() => overlay.UpdateSelectionObjects(preSelection.Select(reference => reference.ElementId).ToList()));
                }

                ElementId[]? elementIds;
                try
                {
                    elementIds = overlay.GetHostingElement(filter, prompt);
                }
                finally
                {
                    // Once cleared, a later close request does nothing.
                    overlay = null;
                }

                return elementIds == null ? null : ConnectorFilters.ToElements(elementIds, document).ToArray();
            }),
            () =>
            {
                // A local copy is taken because the selection callback may set the variable to
                // null between the check and the Invoke.
                UserSelectionOverlay? current = overlay;
                if (current == null)
                {
                    return;
                }

                // Closing runs on the form's thread and uses the OK button path, so it behaves
                // like pressing OK.
                current.Invoke(new Action(() => overlay?.UserSelectionOverlay_ConfigurationForm_FormAction(overlay.ConfigurationFormAction.OKButton, System.EventArgs.Empty)));
            });
    }

    /// <summary>
    /// Initiates making a selection by the end-user.
    /// </summary>
    /// <param name="filter">
    /// An optional filter class that inherits from <see cref="ISelectionFilter"/> that may be used to restrict
    /// what the user may select.
    /// </param>
    /// <param name="prompt">
    /// A custom message to display in the Options Bar where the user must make a pick.
    /// </param>
    /// <returns>
    /// Returns the unique identifiers of the selected elements, or <see langword="null"/> when the
    /// selection did not complete.
    /// </returns>
    /// <exception cref="Autodesk.Revit.Exceptions.OperationCanceledException">
    /// Thrown when the user aborts the selection operation.
    /// </exception>
    private ElementId[]? GetHostingElement(ISelectionFilter? filter, string prompt)
    {
        Autodesk.Revit.DB.View view = ActiveDocumentContext.ActiveView;
        Queue<Action> actions = Actions;
        // The handler is removed in the finally block, so view switching is blocked only while
        // this selection runs.
        ActiveDocumentContext.RevitUIApplication.ViewActivating += OnViewActivating;
        Filter = filter;
        Prompt = prompt;
        SubTransaction? subTransaction = null;
        Transaction? transaction = null;
        try
        {
            // A Transaction cannot start while the document is already modifiable, so a
            // SubTransaction is used there instead. Either one holds the graphic overrides and is
            // undone in the finally block, so highlighting never stays in the model.
            if (view.Document.IsModifiable)
            {
                subTransaction = new SubTransaction(view.Document);
                subTransaction.Start();
            }
            else
            {
                transaction = new Transaction(view.Document, nameof(GetHostingElement));
                transaction.Start();
            }

            Show(ActiveDocumentContext.MainWindowHandle);
            // Picks run on this thread inside a pumped loop rather than in a modal dialog, so the
            // form stays responsive while Revit's pick methods block. A null action ends the loop,
            // and an empty queue is polled again every 100 ms.
            while (Visible)
            {
                System.Windows.Forms.Application.DoEvents();
                Action? action;
                lock (Lock)
                {
                    if (actions.IsEmpty())
                    {
                        Thread.Sleep(100);
                        continue;
                    }

                    action = actions.Dequeue();
                }

                if (action == null)
                {
                    break;
                }

                // Revit is brought to the front before each action so the pick receives the user's
                // input.
                User32.SetForegroundWindow(ActiveDocumentContext.MainWindowHandle.Handle);
                action();
            }
        }
        finally
        {
            subTransaction?.RollBack();
            transaction?.Dispose();
            ActiveDocumentContext.RevitUIApplication.ViewActivating -= OnViewActivating;
        }

        // The result is read before closing. A cancelled selection throws only after the form is
        // closed.
        ElementId[]? result = State == UserSelectionOverlayActionState.OK ? SelectedElementIds.ToArray() : null;
        base.Close();
        if (State == UserSelectionOverlayActionState.Cancelled)
        {
            throw new Autodesk.Revit.Exceptions.OperationCanceledException();
        }

        return result;
    }

    /// <summary>
    /// Ends the selection process either by cancel or OK button presses.
    /// </summary>
    /// <param name="sender">
    /// The object sending the request.
    /// </param>
    /// <param name="e">
    /// The arguments for the event.
    /// </param>
    private void UserSelectionOverlay_ConfigurationForm_FormAction(object? sender, EventArgs e)
    {
        bool cancelButton = sender == ConfigurationFormAction.Cancel_Button;
        // A second cancel after the selection was already cancelled does nothing.
        if (cancelButton && State == UserSelectionOverlayActionState.Cancelled)
        {
            return;
        }
        Queue<Action> actions = Actions;
        bool lockTaken = false;
        try
        {
            Monitor.Enter(actions, ref lockTaken);
            // Pending picks are dropped and a null is queued so the loop stops after the current
            // action.
            Actions.Clear();
            Actions.Enqueue(null!);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(actions);
            }
        }

        // Either button sets OK, so the collected ids are returned either way. Only a pick aborted
        // by the user reaches Cancelled and throws.
        State = UserSelectionOverlayActionState.OK;
        // The Escape ends any running pick so the loop can reach the queued null. Because State is
        // already OK, the pick's catch block neither cancels nor waits.
        SendEscapeToRevit();
        base.DialogResult = (cancelButton ? DialogResult.Cancel : DialogResult.OK);
        base.Close();
    }

    /// <summary>
    /// Monitors changes to the selection control, ensures only one method is selected at a time
    /// and queues a new pick in the selected mode.
    /// </summary>
    /// <param name="sender">
    /// The object sending the request.
    /// </param>
    /// <param name="e">
    /// The arguments for the event.
    /// </param>
    private void SelectionModeCheckEdit_CheckedChanged(object? sender, System.EventArgs e)
    {
        CheckEdit checkEdit = (CheckEdit)sender!;
        System.Diagnostics.Debug.Assert(checkEdit == SingleSelectionCheckEdit || checkEdit == MultiSelectionCheckEdit);
        CheckEdit checkEdit2 = ((checkEdit != SingleSelectionCheckEdit) ? SingleSelectionCheckEdit : MultiSelectionCheckEdit);
        if (checkEdit.Checked)
        {
            checkEdit2.Checked = checkEdit.Checked != true;
            // State is set to NA before the Escape so the aborted pick's catch block does not
            // treat the switch as a user cancel.
            State = UserSelectionOverlayActionState.NA;
            SendEscapeToRevit();
            EnqueueAction(delegate
                {
                    State = UserSelectionOverlayActionState.Selecting;
                    try
                    {
                        IEnumerable<ElementId> elementIds;
                        // Any sender other than the single-selection box uses rectangle picking.
                        if (sender != SingleSelectionCheckEdit)
                        {
                            elementIds = Filter == null
                                ? ConnectorFilters.ToElementIds(ActiveDocumentContext.ActiveUIDocument.Selection.PickElementsByRectangle(Prompt))
                                : ConnectorFilters.ToElementIds(ActiveDocumentContext.ActiveUIDocument.Selection.PickElementsByRectangle(Filter, Prompt));
                        }
                        else if (Filter == null)
                        {
                            elementIds = new SingleItemList<ElementId>(ActiveDocumentContext.ActiveUIDocument.Selection.PickObject(ObjectType.Element, Prompt).ElementId);
                        }
                        else
                        {
                            elementIds = new SingleItemList<ElementId>(ActiveDocumentContext.ActiveUIDocument.Selection.PickObject(ObjectType.Element, Filter, Prompt).ElementId);
                        }

                        UpdateSelectionObjects(elementIds.ToList());
                    }
                    catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                    {
                        // The state tells apart who ended the pick. Selecting means the user
                        // pressed Escape, so the whole selection is cancelled. NA means a mode
                        // switch sent the Escape, so the loop waits for the next queued pick. OK
                        // means a form action ended it, and its queued null stops the loop.
                        UserSelectionOverlayActionState state = State;
                        if (state == UserSelectionOverlayActionState.Selecting)
                        {
                            State = UserSelectionOverlayActionState.Cancelled;
                            EnqueueAction(null!);
                        }
                        else if (state == UserSelectionOverlayActionState.NA)
                        {
                            State = UserSelectionOverlayActionState.WaitingForAction;
                        }

                        return;
                    }

                    // Re-entering with the box that is checked now queues the next pick in the
                    // current mode, so picking continues until the form ends it.
                    SelectionModeCheckEdit_CheckedChanged(SingleSelectionCheckEdit.Checked ? SingleSelectionCheckEdit : MultiSelectionCheckEdit, e);
                }
            );
            return;
        }

        if (!checkEdit2.Checked)
        {
            // Checked is set back to true when neither box would be checked, so one mode always
            // stays on.
            checkEdit.Checked = checkEdit.Checked != true;
        }
    }

    /// <summary>
    /// Adds an action to the queue processed while the form is open.
    /// </summary>
    /// <param name="action">
    /// The action to perform; <see langword="null"/> ends the processing.
    /// </param>
    private void EnqueueAction(Action action)
    {
        lock (Lock)
        {
            Actions.Enqueue(action);
        }
    }

    /// <summary>
    /// Brings the Autodesk® Revit® main window to the foreground and sends the Escape key to end any running pick.
    /// </summary>
    private static void SendEscapeToRevit()
    {
        User32.SetForegroundWindow(ActiveDocumentContext.MainWindowHandle.Handle);
        User32.keybd_event((byte)Keys.Escape, 0, 0, 0);
        User32.keybd_event((byte)Keys.Escape, 0, 2, 0);
    }

    /// <summary>
    /// Checks whether Autodesk® Revit® or the form has focus and, if so, monitors the selection mode hot keys.
    /// </summary>
    private void EnsureActiveness()
    {
        bool isFocused = false;
        IntPtr currentForegroundWindow = User32.GetForegroundWindow();
        // The foreground check runs on the form's thread because this method is called from the
        // timer thread.
        Invoke(new Func<bool>(() => isFocused = currentForegroundWindow == ActiveDocumentContext.MainWindowHandle.Handle || currentForegroundWindow == Handle));
        if (isFocused)
        {
            MonitorFormActiveKeys(Keys.M, MultiSelectionCheckEdit);
            MonitorFormActiveKeys(Keys.S, SingleSelectionCheckEdit);
        }
    }

    /// <summary>
    /// Checks the given selection mode when its hot key is pressed.
    /// </summary>
    /// <param name="key">
    /// The key to monitor.
    /// </param>
    /// <param name="checkEdit">
    /// The selection mode control belonging to the key.
    /// </param>
    private void MonitorFormActiveKeys(Keys key, CheckEdit checkEdit)
    {
        if (User32.IsKeyDown((ushort)key))
        {
            if (!checkEdit.Checked)
            {
                // Setting Checked raises CheckedChanged, which switches the mode and starts a new
                // pick.
                Invoke(new Func<bool>(() => checkEdit.Checked = true));
            }
        }
    }

    /// <summary>
    /// Cancels the activation of another view while a selection is running.
    /// </summary>
    /// <param name="sender">
    /// The object sending the request.
    /// </param>
    /// <param name="e">
    /// The arguments for the event.
    /// </param>
    internal static void OnViewActivating(object? sender, ViewActivatingEventArgs e)
    {
        e.Cancel();
    }

    /// <summary>
    /// The method for updating selection.  Adds the picked elements and highlights them when any of them is new,
    /// otherwise removes them and resets their graphics.
    /// </summary>
    /// <param name="elementIds">
    /// The collection of element unique identifiers that were picked.
    /// </param>
    private void UpdateSelectionObjects(ICollection<ElementId> elementIds)
    {
        Autodesk.Revit.DB.View view = ActiveDocumentContext.ActiveView;
        Element[] elements = ConnectorFilters.ToElements(elementIds, view.Document).ToArray();

        // Picks containing at least one id not yet selected add and highlight all of them.
        // Otherwise all of them are removed. For example, picking 3 elements of which 2 are
        // already selected adds all 3, and picking 2 already selected elements removes both. An
        // empty pick counts as 0 new ids, so it takes the removal branch and changes nothing.
        if (elementIds.Count - elementIds.Count(SelectedElementIds.Contains) > 0)
        {
            elementIds.ForEach(AddSelectedElementId);
            ConnectorFilters.ApplySolidFillOverrides(view, elements, SelectionSettings.Current.HighlightColor, null, 0, true, false, false);
        }
        else
        {
            elementIds.ForEach(RemoveSelectedElementId);
            ConnectorFilters.ClearGraphicOverrides(view, elements, null, true, false);
        }

        ConnectorFilters.ClearSelection(ActiveDocumentContext.ActiveUIDocument.Selection);
        // Regeneration comes before the refresh so the changed overrides are shown.
        view.Document.Regenerate();
        ActiveDocumentContext.RevitUIApplication.ActiveUIDocument.RefreshActiveView();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new(typeof(UserSelectionOverlay));
        SingleSelectionCheckEdit = new CheckEdit();
        SelectionModeLayoutControl = new LayoutControl();
        MultiSelectionCheckEdit = new CheckEdit();
        Root = new LayoutControlGroup();
        SingleSelectionLayoutControlItem = new LayoutControlItem();
        MultiSelectionLayoutControlItem = new LayoutControlItem();
        ConfigurationFormAction = new ConfigurationFormAction();
        SelectionModeGroupControl = new GroupControl();
        PressEnterFeatureLabelControl = new LabelControl();
        ((ISupportInitialize)SingleSelectionCheckEdit.Properties).BeginInit();
        ((ISupportInitialize)SelectionModeLayoutControl).BeginInit();
        SelectionModeLayoutControl.SuspendLayout();
        ((ISupportInitialize)MultiSelectionCheckEdit.Properties).BeginInit();
        ((ISupportInitialize)Root).BeginInit();
        ((ISupportInitialize)SingleSelectionLayoutControlItem).BeginInit();
        ((ISupportInitialize)MultiSelectionLayoutControlItem).BeginInit();
        ((ISupportInitialize)SelectionModeGroupControl).BeginInit();
        SelectionModeGroupControl.SuspendLayout();
        SuspendLayout();
        resources.ApplyResources(SingleSelectionCheckEdit, "SingleSelectionCheckEdit");
        SingleSelectionCheckEdit.CausesValidation = false;
        SingleSelectionCheckEdit.Name = "SingleSelectionCheckEdit";
        SingleSelectionCheckEdit.Properties.AutoWidth = true;
        SingleSelectionCheckEdit.Properties.Caption = resources.GetString("SingleSelectionCheckEdit.Properties.Caption");
        SingleSelectionCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgToggle1;
        SingleSelectionCheckEdit.StyleController = SelectionModeLayoutControl;
        SingleSelectionCheckEdit.CheckedChanged += SelectionModeCheckEdit_CheckedChanged;
        resources.ApplyResources(SelectionModeLayoutControl, "SelectionModeLayoutControl");
        SelectionModeLayoutControl.Controls.Add(MultiSelectionCheckEdit);
        SelectionModeLayoutControl.Controls.Add(SingleSelectionCheckEdit);
        SelectionModeLayoutControl.Name = "SelectionModeLayoutControl";
        SelectionModeLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(180, 116, 650, 400);
        SelectionModeLayoutControl.Root = Root;
        resources.ApplyResources(MultiSelectionCheckEdit, "MultiSelectionCheckEdit");
        MultiSelectionCheckEdit.CausesValidation = false;
        MultiSelectionCheckEdit.Name = "MultiSelectionCheckEdit";
        MultiSelectionCheckEdit.Properties.AutoWidth = true;
        MultiSelectionCheckEdit.Properties.Caption = resources.GetString("MultiSelectionCheckEdit.Properties.Caption");
        MultiSelectionCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgToggle1;
        MultiSelectionCheckEdit.StyleController = SelectionModeLayoutControl;
        MultiSelectionCheckEdit.CheckedChanged += SelectionModeCheckEdit_CheckedChanged;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new BaseLayoutItem[]
        {
            SingleSelectionLayoutControlItem,
            MultiSelectionLayoutControlItem
        });
        Root.Name = "Root";
        Root.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
        Root.Size = new System.Drawing.Size(294, 30);
        Root.TextVisible = false;
        SingleSelectionLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
        SingleSelectionLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        SingleSelectionLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        SingleSelectionLayoutControlItem.Control = SingleSelectionCheckEdit;
        SingleSelectionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
        SingleSelectionLayoutControlItem.Name = "SingleSelectionLayoutControlItem";
        SingleSelectionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 1, 4, 1);
        SingleSelectionLayoutControlItem.Size = new System.Drawing.Size(109, 23);
        SingleSelectionLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
        SingleSelectionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
        SingleSelectionLayoutControlItem.TextVisible = false;
        MultiSelectionLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
        MultiSelectionLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        MultiSelectionLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        MultiSelectionLayoutControlItem.Control = MultiSelectionCheckEdit;
        MultiSelectionLayoutControlItem.Location = new System.Drawing.Point(109, 0);
        MultiSelectionLayoutControlItem.Name = "MultiSelectionLayoutControlItem";
        MultiSelectionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 1, 4, 1);
        MultiSelectionLayoutControlItem.Size = new System.Drawing.Size(150, 24);
        MultiSelectionLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
        MultiSelectionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
        MultiSelectionLayoutControlItem.TextVisible = false;
        resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
        ConfigurationFormAction.CausesValidation = false;
        ConfigurationFormAction.IsApplyEnabled = false;
        ConfigurationFormAction.IsApplyVisible = false;
        ConfigurationFormAction.Name = "ConfigurationFormAction";
        ConfigurationFormAction.ShowHelp = false;
        ConfigurationFormAction.TabStop = false;
        resources.ApplyResources(SelectionModeGroupControl, "SelectionModeGroupControl");
        SelectionModeGroupControl.Controls.Add(SelectionModeLayoutControl);
        SelectionModeGroupControl.Name = "SelectionModeGroupControl";
        PressEnterFeatureLabelControl.AllowHtmlString = true;
        PressEnterFeatureLabelControl.Appearance.Options.UseTextOptions = true;
        PressEnterFeatureLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        resources.ApplyResources(PressEnterFeatureLabelControl, "PressEnterFeatureLabelControl");
        PressEnterFeatureLabelControl.Name = "PressEnterFeatureLabelControl";
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Dpi;
        Controls.Add(PressEnterFeatureLabelControl);
        Controls.Add(SelectionModeGroupControl);
        Controls.Add(ConfigurationFormAction);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        Name = "torraVexSelectionHandler";
        SizeGripStyle = SizeGripStyle.Show;
        ((ISupportInitialize)SingleSelectionCheckEdit.Properties).EndInit();
        ((ISupportInitialize)SelectionModeLayoutControl).EndInit();
        SelectionModeLayoutControl.ResumeLayout(false);
        ((ISupportInitialize)MultiSelectionCheckEdit.Properties).EndInit();
        ((ISupportInitialize)Root).EndInit();
        ((ISupportInitialize)SingleSelectionLayoutControlItem).EndInit();
        ((ISupportInitialize)MultiSelectionLayoutControlItem).EndInit();
        ((ISupportInitialize)SelectionModeGroupControl).EndInit();
        SelectionModeGroupControl.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// Prepares the form when it opens and restores the last used selection mode, which starts the first pick.
    /// </summary>
    /// <param name="s">
    /// The object sending the request.
    /// </param>
    /// <param name="e">
    /// The arguments for the event.
    /// </param>
    private void UserSelectionOverlay_ConfigurationForm_Load(object? s, EventArgs e)
    {
        base.Icon = ApplicationResources.GetFormIcon(this);
        base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
        SelectionModeLayoutControl.Refresh();
        // Setting the boxes raises CheckedChanged, which queues the first pick. A value that does
        // not change raises nothing.
        SingleSelectionCheckEdit.Checked = !LastSelectedMethodWasMulti;
        MultiSelectionCheckEdit.Checked = LastSelectedMethodWasMulti;
    }

    /// <summary>
    /// Stops the hot key monitoring when the form is closed.
    /// </summary>
    /// <param name="s">
    /// The sender of the request.
    /// </param>
    /// <param name="e">
    /// The arguments for the event.
    /// </param>
    private void UserSelectionOverlay_ConfigurationForm_FormClosed(object? s, FormClosedEventArgs e)
    {
        // The timer is disposed so its callback stops invoking on a closed form.
        HotKeyTimer.Dispose();
    }

    /// <summary>
    /// Monitors a key press and ends the selection when Enter or Ctrl is pressed.
    /// </summary>
    /// <param name="sender">
    /// The object sending the request.
    /// </param>
    /// <param name="e">
    /// The arguments for the event.
    /// </param>
    private void UserSelectionOverlay_ConfigurationForm_KeyDown(object? sender, KeyEventArgs e)
    {
        // Return and Ctrl both end the selection. They differ only in the DialogResult that is
        // set.
        if (e.KeyCode == Keys.Return)
        {
            UserSelectionOverlay_ConfigurationForm_FormAction(ConfigurationFormAction.Cancel_Button, System.EventArgs.Empty);
            return;
        }

        if (e.KeyCode == Keys.ControlKey)
        {
            UserSelectionOverlay_ConfigurationForm_FormAction(ConfigurationFormAction.OKButton, System.EventArgs.Empty);
        }
    }

    /// <summary>
    /// The hot key timer callback that checks for the selection mode hot keys, with retries.
    /// </summary>
    /// <param name="s">
    /// The timer state.
    /// </param>
    private void UserSelectionOverlay_ConfigurationForm_Shown(object? s)
    {
        RetryHelper.TryWithRetry(EnsureActiveness, null, null, 3, 100);
    }

    /// <summary>
    /// Adds the unique identifier of an element to the current selection.
    /// </summary>
    /// <param name="elementId">
    /// The element unique identifier.
    /// </param>
    private void AddSelectedElementId(ElementId elementId)
    {
        SelectedElementIds.Add(elementId);
    }

    /// <summary>
    /// Removes the unique identifier of an element from the current selection.
    /// </summary>
    /// <param name="elementId">
    /// The element unique identifier.
    /// </param>
    private void RemoveSelectedElementId(ElementId elementId)
    {
        SelectedElementIds.Remove(elementId);
    }
    #endregion
}
