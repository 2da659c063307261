using System.ComponentModel;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit.Utilities.Forms;
using alleBex.Core.Revit.Utilities.Utilities;

namespace alleBex
{
    internal static class SourceFilterContext
    {
        internal static BindingList<ExportSourceFilter> Get(ExportUtilityDialog dialog) => dialog.SourceFilters;
    }
}
