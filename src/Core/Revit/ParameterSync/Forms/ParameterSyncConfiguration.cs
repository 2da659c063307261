using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using HorizontalAlignment = DevExpress.Utils.HorizontalAlignment;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    /// <summary>
    /// Adds nothing to ValidatableForm and its constructor creates no controls, so the form opens
    /// empty.
    /// </summary>
    internal class ParameterSyncConfiguration : ValidatableForm
    {
        public ParameterSyncConfiguration()
        {
        }
    }
}
