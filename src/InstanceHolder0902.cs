using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0902
    {
        internal static AssemblyInstance[] GetAssemblies(SpoolEntry entry) => entry.GetRootElements(false).OfType<AssemblyInstance>().ToArray();
    }
}
