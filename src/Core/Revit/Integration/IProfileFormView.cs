namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// The form that edits the data profiles, as its grid editors are given it.
    /// </summary>
    internal interface IProfileFormView
    {
    }
}
