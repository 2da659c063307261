using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementFilterHolder
    {
        internal static readonly ElementFilter CachedElementFilter = new ElementClassFilter(typeof(FamilyInstance));
    }
}
