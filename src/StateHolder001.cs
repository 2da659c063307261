using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder001
    {
        internal static Document Call(WorksharingEventArgs eventArgs) => eventArgs.Document;
    }
}
