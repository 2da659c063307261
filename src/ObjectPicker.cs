using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class ObjectPicker
    {
        internal static Reference PickObject(Selection selection, ObjectType objectType, string prompt, ISelectionFilter filter, bool catchCancellation, bool _)
        {
            try
            {
                return filter == null ? selection.PickObject(objectType, prompt) : selection.PickObject(objectType, filter, prompt);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException) when (catchCancellation)
            {
                return null;
            }
        }
    }
}
