namespace alleBex.Core.Revit.Settings.Forms
{
    /// <summary>
    /// The form that every project parameters dialog shares, whatever its configuration and
    /// parameter data types.
    /// </summary>
    internal class ProjectParametersConfigForm : ValidatableForm
    {
    }
}
