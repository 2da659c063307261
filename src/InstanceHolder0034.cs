using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class InstanceHolder0034
    {
        internal static DialogResult Invoke(Application.ConfigurationFactory factory, Document document) => factory.ShowHangerFamiliesForm(document);
    }
}
