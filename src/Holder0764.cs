using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0764
    {
        internal static TransactionStatus Run(TransactionGroup group) => group.Assimilate();
    }
}
