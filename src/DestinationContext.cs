using System.ComponentModel;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit.Utilities.Forms;
using alleBex.Core.Revit.Utilities.Utilities;

namespace alleBex
{
    internal static class DestinationContext
    {
        internal static BindingList<ExportDestination> Get(ExportUtilityDialog dialog) => dialog.Destinations;
    }
}
