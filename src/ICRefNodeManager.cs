/*
 * Declares two holder classes, the second returning the category array from
 * PlaceDuctBankCommand.SupportedCategories.
 */
namespace alleBex
{
    internal sealed partial class InstanceHolderOne4
    {
        internal static readonly InstanceHolderOne4 Instance;
    }

    internal sealed class InstanceHolderTwo4
    {
        internal static readonly InstanceHolderTwo4 Instance;

        internal static Autodesk.Revit.DB.BuiltInCategory[] Get() => PlaceDuctBankCommand.SupportedCategories;
    }
}
