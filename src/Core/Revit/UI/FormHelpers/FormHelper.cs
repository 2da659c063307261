using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.UI.FormHelpers
{
    internal static class FormHelper
    {
        /// <summary>
        /// Asks for a text, starting from the given one. Returns null when the user cancels, or,
        /// with requireChange, when the text was left as it was.
        /// </summary>
        internal static string ShowEditableTextDialog(string caption, string text, bool requireChange)
        {
            string result = XtraInputBox.Show(caption, caption, text);
            if (result == null || (requireChange && result == text))
                return null;
            return result;
        }
    }
}
