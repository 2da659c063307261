using DevExpress.XtraEditors;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    internal sealed class OverwriteRun : XtraForm
    {
    }
}
