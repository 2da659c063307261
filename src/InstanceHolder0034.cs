using Autodesk.Revit.DB;
using alleBex.Electrical.Revit;
using DialogResult = System.Windows.Forms.DialogResult;

namespace alleBex
{
    internal static class InstanceHolder0034
    {
        internal static DialogResult Invoke(Application.ConfigurationFactory factory, Document document) => factory.ShowHangerFamiliesForm(document);
    }
}
