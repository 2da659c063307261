using System.Windows.Forms;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Messages and questions shown in Revit's task dialog.
    /// </summary>
    internal static class RevitCommands
    {
        internal enum DialogIcon
        {
            None,
        }

        internal enum MessageKind
        {
            YesNo = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No,
        }

        internal enum DialogButtons
        {
            Ok = TaskDialogCommonButtons.Ok,
            OkCancel = TaskDialogCommonButtons.Ok | TaskDialogCommonButtons.Cancel,
            YesNo = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No,
        }

        internal enum ConfirmOptions
        {
            OkCancel = TaskDialogCommonButtons.Ok | TaskDialogCommonButtons.Cancel,
            YesNo = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No,
        }

        internal enum DialogKind
        {
            OkCancel = TaskDialogCommonButtons.Ok | TaskDialogCommonButtons.Cancel,
            YesNo = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No,
        }

        internal enum MessageStyle
        {
            Ok = TaskDialogCommonButtons.Ok,
        }

        internal enum UserInputIsRequired
        {
            Yes = TaskDialogCommonButtons.Ok,
        }

        /// <summary>
        /// Shows a message with an OK button.
        /// </summary>
        internal static void ShowDialog(IWin32Window owner, string title, string content, string instruction, string footer, string expandedContent, bool allowCancellation, DialogIcon icon) =>
            Show(title, content, instruction, footer, expandedContent, allowCancellation, TaskDialogCommonButtons.Ok);

        internal static void ShowMessage(IWin32Window owner, string title, string content, string instruction, string footer, string expandedContent, bool allowCancellation, MessageStyle style) =>
            Show(title, content, instruction, footer, expandedContent, allowCancellation, (TaskDialogCommonButtons)style);

        internal static void ShowTaskDialog(IWin32Window owner, DialogIcon icon, string content, string title, string footer, string expandedContent, bool allowCancellation, DialogButtons buttons) =>
            Show(title, content, null, footer, expandedContent, allowCancellation, (TaskDialogCommonButtons)buttons);

        internal static void TestValidationProviderInteractiveFunction(IWin32Window owner, string title, string content, string instruction, string footer, string expandedContent, bool allowCancellation, UserInputIsRequired style) =>
            Show(title, content, instruction, footer, expandedContent, allowCancellation, (TaskDialogCommonButtons)style);

        /// <summary>
        /// Asks a question; true when the user answers Yes or OK.
        /// </summary>
        internal static bool ShowQuestion(IWin32Window owner, string title, string content, string instruction, string footer, string expandedContent, bool allowCancellation, MessageKind kind) =>
            IsAccepted(Show(title, content, instruction, footer, expandedContent, allowCancellation, (TaskDialogCommonButtons)kind));

        internal static bool Confirm(IWin32Window owner, string title, string content, string instruction, string footer, string expandedContent, bool allowCancellation, DialogButtons buttons) =>
            IsAccepted(Show(title, content, instruction, footer, expandedContent, allowCancellation, (TaskDialogCommonButtons)buttons));

        internal static bool Confirm(IWin32Window owner, string title, string content, string instruction, string footer, string expandedContent, bool allowCancellation, ConfirmOptions options) =>
            IsAccepted(Show(title, content, instruction, footer, expandedContent, allowCancellation, (TaskDialogCommonButtons)options));

        internal static bool ShowConfirmation(IWin32Window owner, string title, string content, string instruction, string footer, string expandedContent, bool allowCancellation, DialogKind kind) =>
            IsAccepted(Show(title, content, instruction, footer, expandedContent, allowCancellation, (TaskDialogCommonButtons)kind));

        private static TaskDialogResult Show(string title, string content, string instruction, string footer, string expandedContent, bool allowCancellation, TaskDialogCommonButtons buttons)
        {
            var dialog = new TaskDialog(title)
            {
                MainInstruction = instruction,
                MainContent = content,
                FooterText = footer,
                ExpandedContent = expandedContent,
                AllowCancellation = allowCancellation,
                CommonButtons = buttons == TaskDialogCommonButtons.None ? TaskDialogCommonButtons.Ok : buttons,
            };
            return dialog.Show();
        }

        private static bool IsAccepted(TaskDialogResult result) => result == TaskDialogResult.Yes || result == TaskDialogResult.Ok;
    }
}
