using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    /// <summary>
    /// The dialog of the location breakdown command.
    /// </summary>
    internal sealed class LocationBreakdownManager : XtraForm
    {
    }
}
