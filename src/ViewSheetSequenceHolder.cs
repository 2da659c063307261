using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewSheetSequenceHolder
    {
        internal static IEnumerable<ViewSheet> ViewSheets => new FilteredElementCollector(ActiveDocumentContext.ActiveDocument).OfClass(typeof(ViewSheet)).Cast<ViewSheet>();
    }
}
