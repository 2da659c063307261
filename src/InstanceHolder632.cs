using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class InstanceHolder632
    {
        internal static FabricationPartType GetPartType(FabricationPart part) => part.Document.GetElement(part.GetTypeId()) as FabricationPartType;
        internal static PartType GetPartType(Autodesk.Revit.DB.Mechanical.MechanicalFitting fitting) => fitting.PartType;
    }
}
