using Autodesk.Revit.UI;
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class StaticHolder0125
    {
        internal static SchedulesAndDevicesDialog Get(ExternalCommandData commandData, string title) => new SchedulesAndDevicesDialog(commandData, title);
    }
}
