/*
 * Runs a Revit command through a small modal dialog that collects typed keys before passing them
 * to the derived command. Execute either only sizes and places the form when the stored settings
 * suppress the dialog, or builds it with a label, a checkbox and a logo. It then wires a timer and
 * key handlers whose shared fields live in WaitDialogState. Each accepted key is appended to
 * Message and restarts the timer, and a timer tick closes the dialog. After ShowDialog returns, a
 * non-empty Message goes to RunWithMessage, and finally disposes the dialog.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal abstract class RevitCommandBase : CommandBase2
    {
        protected override bool IsAvailable
        {
            get
            {
                return StateCodes.GetConstant(28628) != 0;
            }
        }

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var state = new WaitDialogState();
            state.Message = "";
            state.Dialog = new ValidatableForm();
            try
            {
                state.StatusLabel = LabelControlHolder.LabelControl;
                // Reads SuppressDialog fresh on every run, so a confirmation in OptionsState takes
                // effect from the next command.
                if (SlotHolder153.GetHotKeySettings(ImportWizard.GetSettings()).SuppressDialog)
                {
                    state.Dialog.FormBorderStyle = (FormBorderStyle)StateCodes.GetConstant(28632);
                    state.Dialog.Size = new Size(StateCodes.GetConstant(28636), StateCodes.GetConstant(28640));
                    state.Dialog.Location = new System.Drawing.Point(StateCodes.GetConstant(28644), StateCodes.GetConstant(28648));
                }
                else
                {
                    var options = new OptionsState();

                    state.Dialog.Text = CommandTitle;
                    state.Dialog.FormBorderStyle = (FormBorderStyle)StateCodes.GetConstant(28652);
                    AxisGauge.SetFlag(state.Dialog, StateCodes.GetConstant(28656) != 0);
                    state.Dialog.Padding = new Padding(StateCodes.GetConstant(28660));
                    DevExpress.XtraEditors.LabelControl labText = new DevExpress.XtraEditors.LabelControl();
                    labText.Text = SelfHolder0574.GetText();
                    labText.Left = state.Dialog.Padding.Left;
                    labText.Top = state.Dialog.Padding.Top;
                    state.StatusLabel = labText;
                    state.Dialog.Controls.Add(state.StatusLabel);
                    var checkEdit = new DevExpress.XtraEditors.CheckEdit();
                    checkEdit.Text = NoveHolder.GetText();
                    // Each control is placed to the right of the previous one, offset by a
                    // constant gap, all on the label's top line.
                    checkEdit.Left = state.StatusLabel.Left + state.StatusLabel.Width + StateCodes.GetConstant(28664);
                    checkEdit.Top = state.StatusLabel.Top;
                    options.CheckBox = checkEdit;
                    SingletonHolder0052.SetFlag(SelfHolder047.GetProperties(options.CheckBox), StateCodes.GetConstant(28668) != 0);
                    SingletonHolder0343.SetFlag(SelfHolder047.GetProperties(options.CheckBox), StateCodes.GetConstant(28672) != 0);
                    state.Dialog.Controls.Add(options.CheckBox);
                    options.CheckBox.CheckedChanged += new EventHandler(options.OnCheckBoxChanged);
                    var logo = new LogoGraphic();
                    logo.Left = options.CheckBox.Right + StateCodes.GetConstant(28676);
                    logo.Top = state.StatusLabel.Top;
                    logo.Width = StateCodes.GetConstant(28680);
                    logo.Height = StateCodes.GetConstant(28684);
                    state.Dialog.Controls.Add(logo);
                    state.Dialog.AutoSizeMode = (AutoSizeMode)StateCodes.GetConstant(28688);
                    state.Dialog.AutoSize = StateCodes.GetConstant(28692) != 0;
                    ControlBindings.ShowForm(state.Dialog, this, StateCodes.GetConstant(28696) != 0);
                }

                // Passing the dialog's Components container ties the timer's lifetime to the
                // dialog, so disposing the dialog in finally also disposes the timer.
                state.RefreshTimer = new System.Windows.Forms.Timer(state.Dialog.Components);
                // The first interval waits for the first key; OnKeyDown later swaps in
                // SubsequentKeyListenTime.
                state.RefreshTimer.Interval = SlotHolder153.GetHotKeySettings(ImportWizard.GetSettings()).FirstKeyListenTime;
                // A tick closes the dialog, so any interval that passes without a new key ends
                // input.
                state.RefreshTimer.Tick += new EventHandler(state.OnDialogLoaded);
                // The registered handler only starts the timer, so the countdown begins when this
                // dialog event fires, not here.
                Setting.AddHandler(state.Dialog, new EventHandler(state.OnTimerElapsed));
                // KeyPreview lets the form's KeyDown see keys even while the checkbox has focus.
                state.Dialog.KeyPreview = StateCodes.GetConstant(28700) != 0;
                state.Dialog.KeyDown += new KeyEventHandler(state.OnKeyDown);
                // Blocks until a timer tick or a closing key calls Close.
                state.Dialog.ShowDialog(ActiveDocumentContext.MainWindowHandle);
                // Message stays empty when no key was accepted or when the clearing key was
                // pressed.
                if (!string.IsNullOrEmpty(state.Message))
                {
                    // The message box appears only when RunWithMessage returns the one result that
                    // matches this constant.
                    if ((int)RunWithMessage(state.Message) == StateCodes.GetConstant(28704))
                    {
                        RevitCommands.ShowMessage(null, CommandTitle, SelfInstanceHolder0610.GetText() + state.Message, CommandTitle, null, null, StateCodes.GetConstant(28708) != 0, (RevitCommands.MessageStyle)StateCodes.GetConstant(28712));
                    }
                }

                return (Result)StateCodes.GetConstant(28716);
            }
            finally
            {
                // Runs even when building the dialog throws, so the form and its timer are not
                // left undisposed.
                if (state.Dialog != null)
                    DisposeHelper.DisposeObject(state.Dialog);
            }
        }

        /// <summary>
        /// Called only with a non-empty string of collected key characters.
        /// </summary>
        protected abstract Result RunWithMessage(string message);

        /// <summary>
        /// Holds the fields that Execute and the dialog's event handlers share for one run.
        /// </summary>
        private sealed class WaitDialogState
        {
            public ValidatableForm Dialog;
            public System.Windows.Forms.Timer RefreshTimer;
            public string Message;
            public DevExpress.XtraEditors.LabelControl StatusLabel;

            /// <summary>
            /// Timer tick handler; closing here is what ends ShowDialog after a pause in typing.
            /// </summary>
            internal void OnDialogLoaded(object sender, EventArgs e)
            {
                Dialog.Close();
            }

            internal void OnTimerElapsed(object sender, EventArgs e)
            {
                RefreshTimer.Start();
            }

            internal void OnKeyDown(object sender, KeyEventArgs e)
            {
                Keys keyCode = e.KeyCode;
                bool closeDialog;
                // Three key codes are treated as closing keys; one of them also clears Message
                // below, so nothing is run.
                if ((int)keyCode == StateCodes.GetConstant(123812) || (int)keyCode == StateCodes.GetConstant(123816) || (int)keyCode == StateCodes.GetConstant(123820))
                    closeDialog = StateCodes.GetConstant(123824) != 0;
                else
                    closeDialog = StateCodes.GetConstant(123828) != 0;

                if (closeDialog)
                {
                    if ((int)e.KeyCode == StateCodes.GetConstant(123832))
                        Message = "";
                    // Processing continues after Close, so the same key still goes through the
                    // range test below.
                    Dialog.Close();
                }

                keyCode = e.KeyCode;
                int code = (int)keyCode;
                bool inRange;
                // Codes are split at a threshold into a lower range and two upper ranges; only a
                // code inside the chosen range is appended.
                if (code >= StateCodes.GetConstant(123836))
                    inRange = code >= StateCodes.GetConstant(123840) ? code <= StateCodes.GetConstant(123844) : code <= StateCodes.GetConstant(123848);
                else
                    inRange = code >= StateCodes.GetConstant(123852) && code <= StateCodes.GetConstant(123856);

                bool appendKey = inRange ? StateCodes.GetConstant(123860) != 0 : StateCodes.GetConstant(123864) != 0;
                if (appendKey)
                {
                    // The timer is stopped before appending so the new interval below starts a
                    // full countdown.
                    RefreshTimer.Stop();
                    // Takes the last character of the Keys enum name, so Keys.D5 gives '5',
                    // Keys.NumPad7 gives '7' and Keys.A gives 'A'.
                    char keyChar = e.KeyCode.ToString().Last();
                    Message = Message + keyChar.ToString();
                    if (StatusLabel != null)
                        StatusLabel.Text = Message;
                    // After the first key every later wait uses the shorter or longer subsequent
                    // interval from the settings.
                    RefreshTimer.Interval = SlotHolder153.GetHotKeySettings(ImportWizard.GetSettings()).SubsequentKeyListenTime;
                    RefreshTimer.Start();
                    SlotHolder412.SetFlag(e, StateCodes.GetConstant(123868) != 0);
                }
            }
        }

        private sealed class OptionsState
        {
            public DevExpress.XtraEditors.CheckEdit CheckBox;

            /// <summary>
            /// A checked box is kept only if the user confirms; on a decline or an uncheck the box
            /// is set back to a fixed state.
            /// </summary>
            internal void OnCheckBoxChanged(object sender, EventArgs e)
            {
                if (CheckBox.Checked)
                {
                    if (MessageDialog.Confirm(HeronHolder.GetText(), MessageIcons.Value))
                    {
                        SlotHolder153.GetHotKeySettings(ImportWizard.GetSettings()).SuppressDialog = StateCodes.GetConstant(123872) != 0;
                        return;
                    }
                }
                CheckBox.Checked = StateCodes.GetConstant(123876) != 0;
            }
        }
    }
}
