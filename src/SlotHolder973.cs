using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class SlotHolder973
    {
        internal static void Apply(View view, Entity entity) => view.SetEntity(entity);
    }
}
