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
    /// Its constructor creates no controls, so the form opens empty and hands back the settings it
    /// was given.
    /// </summary>
    internal class ParameterSyncConfiguration : ValidatableForm, IConfigurable<ParameterSyncData>
    {
        public ParameterSyncConfiguration()
        {
        }

        public ParameterSyncData Settings { get; set; }
    }
}
