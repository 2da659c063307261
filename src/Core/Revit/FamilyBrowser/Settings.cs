namespace alleBex.Core.Revit.FamilyBrowser
{
    /// <summary>
    /// The family browser's settings: the custom library's folder, whether the default library
    /// is left out, and the captions of the custom columns.
    /// </summary>
    internal sealed class Settings
    {
        internal static Settings Default { get; } = new Settings();

        internal string FamilyBrowserCustomLocation { get; set; } = "";

        internal bool DisableFamilyBrowserDefaultLibrary { get; set; }

        internal ContentItemData FamilyBrowserCustomColumns { get; set; } = new ContentItemData();
    }
}
