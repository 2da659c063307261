using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Macros;

namespace alleBex
{
    internal static class MacroManager
    {
        internal static Autodesk.Revit.DB.Macros.MacroManager GetMacroManager(Application application) => Autodesk.Revit.DB.Macros.MacroManager.GetMacroManager(application);
        internal static Autodesk.Revit.DB.Macros.MacroManager GetMacroManager(Document document) => Autodesk.Revit.DB.Macros.MacroManager.GetMacroManager(document);
    }
}
