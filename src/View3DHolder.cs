using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The 3D view that proximity searches look through: the active view when it is a 3D view.
    /// </summary>
    internal static class View3DHolder
    {
        internal static View3D View => ActiveDocumentContext.ActiveView as View3D;
    }
}
