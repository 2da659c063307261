using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SurveyForm
    {
        internal static Element[] GetElements(SpoolEntry entry) => entry.GetRootElements(false).OfType<FamilyInstance>().ToArray<Element>();
    }
}
