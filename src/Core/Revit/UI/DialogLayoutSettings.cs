namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// The key a dialog's stored layout goes under; left unset, the dialog keeps its title and its
    /// layout is stored under its name and title.
    /// </summary>
    internal sealed class DialogLayoutSettings
    {
        public string Key { get; set; }
    }
}
