using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Nettle2
    {
        internal static ForgeTypeId Get() => SpecTypeId.Currency;
    }
}
