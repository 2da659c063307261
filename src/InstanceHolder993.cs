using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder993
    {
        internal static void Apply(FabricationJoiner joiner, XYZ direction) => joiner.BankADirectionVector = direction;
    }
}
