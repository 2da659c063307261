using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace alleBex
{
    internal static class InstanceCreator
    {
        internal static FamilyInstance Invoke(Autodesk.Revit.Creation.Document creator, XYZ location, FamilySymbol symbol, Element host, Level level, StructuralType structuralType) => creator.NewFamilyInstance(location, symbol, host, level, structuralType);
    }
}
