using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TriggerHolder
    {
        internal static ChangeType Invoke() => Element.GetChangeTypeElementAddition();
    }
}
