using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0905
    {
        internal static MEPModel Invoke(FamilyInstance instance) => instance.MEPModel;
        internal static MEPModel GetMepModel(FamilyInstance instance) => instance.MEPModel;
    }
}
