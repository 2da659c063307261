using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1213
    {
        internal static TransactionStatus Run(TransactionGroup group) => group.Assimilate();
    }
}
