using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DualHolder067
    {
        internal static StorageType GetStorageType(Parameter parameter) => parameter.StorageType;
    }
}
