using System.ComponentModel;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit.Utilities.Forms;
using alleBex.Core.Revit.Utilities.Utilities;

namespace alleBex
{
    internal static class SourceItemContext
    {
        internal static BindingList<SourceItem> Get(ExportUtilityDialog dialog) => dialog.SourceItems;
    }
}
