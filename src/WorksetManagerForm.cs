using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using DialogResult = System.Windows.Forms.DialogResult;

namespace alleBex
{
    internal static class WorksetManagerForm
    {
        internal static DialogResult ShowModal<T>(Document document) where T : ConfigurationDataBase, new() => JsonDeserializer.ShowDialog<T>(document);
    }
}
