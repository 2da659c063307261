using System.Windows.Forms;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// The form whose stored settings are applied, and whether its appearance is configured too.
    /// </summary>
    internal sealed class FormSettingsOptions
    {
        public FormSettingsOptions(Form form, bool configure)
        {
            Form = form;
            Configure = configure;
        }

        public Form Form { get; }

        public bool Configure { get; }
    }
}
