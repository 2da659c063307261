using System.Windows.Forms;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    /// <summary>
    /// What a load of the system type configuration is for: the form it fills, and whether the
    /// configuration file must exist.
    /// </summary>
    internal sealed class LoadConfigurationSettingsArgs
    {
        internal LoadConfigurationSettingsArgs(Form form, bool required)
        {
            Form = form;
            Required = required;
        }

        internal Form Form { get; }

        internal bool Required { get; }
    }
}
