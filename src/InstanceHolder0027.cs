using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder0027
    {
        internal static View Apply(ExternalCommandData commandData) => commandData.View;
        internal static View Invoke(ExternalCommandData commandData) => commandData.View;
    }
}
