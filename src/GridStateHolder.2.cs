using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;

#region alleBex
using alleBex.Properties;
#endregion

namespace alleBex
{
    sealed class GridStateHolder
    {
        internal static readonly GridStateHolder Instance = new GridStateHolder();
    }
}
