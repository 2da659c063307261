using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AssemblyIdSetter
    {
        internal static void Invoke(AssemblyMessages.AssemblyPlaced message, ElementId id) => message.AssemblyId = id;
    }
}
