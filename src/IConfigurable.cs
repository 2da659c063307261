namespace alleBex
{
    /// <summary>
    /// A form that edits a configuration data object: it is given the stored settings and hands
    /// back the edited ones. The name that the dialogs use for <see cref="GenericSourceType{TSettings}"/>.
    /// </summary>
    internal interface IConfigurable<TSettings> : GenericSourceType<TSettings>
        where TSettings : alleBex.Core.Revit.Framework.ConfigurationDataBase, new()
    {
    }
}
