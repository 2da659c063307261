using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdQuery
    {
        internal static ICollection<ElementId> Invoke(Document document, ElementId parameterId) =>
            new FilteredElementCollector(document).WhereElementIsNotElementType().Where(element => element.GetParameter(parameterId) != null).Select(element => element.Id).ToList();
    }
}
