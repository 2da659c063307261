namespace alleBex.Core.Revit.FamilyBrowser
{
    public enum SubcategoryNamingMode
    {
        UseLastSubcategoryName,
        Concatenate
    }
}
