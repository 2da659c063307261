using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.FamilyBrowser
{
    /// <summary>
    /// The base of the family browser's pane control.
    /// </summary>
    internal class EventData : XtraUserControl
    {
    }
}
