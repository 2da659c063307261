using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0284
    {
        internal static ChangeType Create() => Element.GetChangeTypeElementDeletion();
    }
}
