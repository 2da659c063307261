/*
 * Keeps one static ValidatableForm and its LabelControl, shared by every use of this class.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class PromptDialogHost
    {
        private static alleBex.Core.Revit.ValidatableForm Form { get; set; }

        private static LabelControl PromptTextLabel { get; set; }
    }
}
