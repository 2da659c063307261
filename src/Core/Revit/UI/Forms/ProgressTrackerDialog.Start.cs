using System;

namespace alleBex.Core.Revit.UI.Forms
{
    internal sealed partial class ProgressTrackerDialog
    {
        /// <summary>
        /// The text shown while the work runs.
        /// </summary>
        internal ProgressTrackerDialog Description(string text)
        {
            messageLabel.Text = text;
            return this;
        }

        internal ProgressTrackerDialog Title(string title) => SetCaption(title);

        internal ProgressDialogState Start(Action<ProgressTrackerDialog> work) => Run(work);
    }
}
