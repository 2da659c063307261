using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.UI.Forms
{
    /// <summary>
    /// A modal dialog that runs a piece of work on the UI thread, shows its progress and lets the
    /// user cancel between steps. The work reports each step through <see cref="Increment"/> or
    /// <see cref="PerformStep"/>; a cancel ends it there with an <see cref="OperationCanceledException"/>.
    /// </summary>
    internal sealed partial class ProgressTrackerDialog : XtraForm
    {
        private readonly LabelControl messageLabel = new LabelControl();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly SimpleButton cancelButton = new SimpleButton();
        private readonly PictureBox pictureBox = new PictureBox();
        private IWin32Window owner;
        private string messageFormat;
        private bool cancelRequested;

        public ProgressTrackerDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 110);
            pictureBox.SetBounds(12, 12, 32, 32);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            messageLabel.SetBounds(56, 12, 352, 32);
            messageLabel.AutoSizeMode = LabelAutoSizeMode.None;
            progressBar.SetBounds(12, 50, 396, 20);
            cancelButton.SetBounds(333, 78, 75, 25);
            cancelButton.Text = nameof(DialogResult.Cancel);
            cancelButton.Click += (sender, e) => cancelRequested = true;
            Controls.AddRange(new Control[] { pictureBox, messageLabel, progressBar, cancelButton });
        }

        /// <summary>
        /// What ended the last run.
        /// </summary>
        internal ProgressDialogState State { get; private set; }

        /// <summary>
        /// The exception that failed the last run, or null.
        /// </summary>
        internal Exception Exception { get; private set; }

        internal ProgressTrackerDialog SetOwner(IWin32Window owner)
        {
            this.owner = owner;
            return this;
        }

        internal ProgressTrackerDialog WithOwner(IWin32Window owner) => SetOwner(owner);

        internal ProgressTrackerDialog SetCaption(string caption)
        {
            Text = caption;
            return this;
        }

        internal ProgressTrackerDialog WithCaption(string caption) => SetCaption(caption);

        internal ProgressTrackerDialog WithTitle(string title) => SetCaption(title);

        internal ProgressTrackerDialog SetImage(Image image)
        {
            pictureBox.Image = image;
            return this;
        }

        /// <summary>
        /// The format of the step message: {0} the step, {1} the step count, {2} the step's text.
        /// </summary>
        internal ProgressTrackerDialog WithMessageFormat(string format)
        {
            messageFormat = format;
            return this;
        }

        internal ProgressTrackerDialog WithStepCount(int stepCount)
        {
            progressBar.Maximum = Math.Max(stepCount, 1);
            progressBar.Style = stepCount > 0 ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
            return this;
        }

        internal ProgressTrackerDialog Build() => this;

        /// <summary>
        /// Shows the dialog, runs the work once it is shown and closes it when the work ends.
        /// </summary>
        internal ProgressDialogState Run(Action<ProgressTrackerDialog> work)
        {
            cancelRequested = false;
            Exception = null;
            EventHandler onShown = null;
            onShown = (sender, e) =>
            {
                Shown -= onShown;
                try
                {
                    work(this);
                    State = ProgressDialogState.Finished;
                }
                catch (OperationCanceledException)
                {
                    State = ProgressDialogState.Cancelled;
                }
                catch (Exception ex)
                {
                    Exception = ex;
                    State = ProgressDialogState.Failed;
                }
                DialogResult = State == ProgressDialogState.Finished ? DialogResult.OK : DialogResult.Cancel;
            };
            Shown += onShown;
            ShowDialog(owner);
            return State;
        }

        internal ProgressDialogState ShowProgressDialog(Action<ProgressTrackerDialog> work) => Run(work);

        /// <summary>
        /// Advances one step.
        /// </summary>
        internal void Increment()
        {
            PerformStep(progressBar.Value + 1, null);
        }

        /// <summary>
        /// Shows the given step with its text, lets the dialog take the user's input and ends the
        /// work when the user has cancelled.
        /// </summary>
        internal void PerformStep(int step, string text)
        {
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(step, progressBar.Maximum));
            messageLabel.Text = messageFormat != null ? string.Format(messageFormat, step, progressBar.Maximum, text) : text ?? messageLabel.Text;
            Application.DoEvents();
            if (cancelRequested)
            {
                throw new OperationCanceledException();
            }
        }
    }
}
