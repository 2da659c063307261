using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ScopedToken
    {
        internal static Solid ExecuteBooleanOperation(Solid first, Solid second, BooleanOperationsType operation) => BooleanOperationsUtils.ExecuteBooleanOperation(first, second, operation);
    }
}
