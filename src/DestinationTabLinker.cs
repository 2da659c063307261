using System;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class DestinationTabLinker
    {
        /// <summary>
        /// Shows the list's records again and warns, under the caption, of those that fail their
        /// validation.
        /// </summary>
        internal static void Link<T>(BindingList<T> data, string caption)
        {
            data.ResetBindings();
            string[] messages = data.OfType<IStatusProvider>().Select(item => item.StatusInfo.ValidationMessage).Where(message => !string.IsNullOrEmpty(message)).ToArray();
            if (messages.Length > 0)
            {
                MessageDialog.ShowWarning(string.Join(Environment.NewLine, messages), caption);
            }
        }

        internal static void SetChangeState(IStatusProvider record, ChangeTrackerState state) => record.StatusInfo.State = state;

        internal static void SetTrackerState(IStatusProvider record, ChangeTrackerState state) => record.StatusInfo.State = state;

        /// <summary>
        /// Throws with the record's validation message when it fails its validation.
        /// </summary>
        internal static void Validate(ExportSetting record)
        {
            string message = (record as IStatusProvider)?.StatusInfo.ValidationMessage;
            if (!string.IsNullOrEmpty(message))
            {
                throw new InvalidOperationException(message);
            }
        }
    }
}
