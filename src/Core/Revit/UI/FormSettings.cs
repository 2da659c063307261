using System.IO;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// Applies a form's appearance settings (icon, start position, stored layout) again.
    /// </summary>
    internal static class FormSettings
    {
        internal static void Apply(XtraForm form, FormSettingsOptions options) =>
            form.ShowForm((Stream)null, (options.Form as ValidatableForm)?.Filename, options.Configure);
    }
}
