using System.ComponentModel;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit.Utilities.Forms;
using alleBex.Core.Revit.Utilities.Utilities;

namespace alleBex
{
    internal static class PreviewContext
    {
        internal static BindingList<PreviewItem> Get(ExportUtilityDialog dialog) => dialog.PreviewItems;
    }
}
