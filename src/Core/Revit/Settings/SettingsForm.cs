namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// The base of the dialogs that edit the project's settings.
    /// </summary>
    internal class SettingsForm : ValidatableForm
    {
    }
}
