using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0104
    {
        internal static void Apply(FabricationJoiner joiner, XYZ direction) => joiner.BankBDirectionVector = direction;
    }
}
