using System.Windows.Forms;
using alleBex.Core.Revit.Framework;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DialogService
    {
        internal static DialogResult ShowSettingsDialog<T>(Document document) where T : ConfigurationDataBase, new() => JsonDeserializer.ShowDialog<T>(document);
        internal static DialogResult ShowCustomWindow<T>(alleBex.Electrical.Revit.DuctBank.DuctBankSettingsViewModel viewModel) where T : ConfigurationDataBase, new() => JsonDeserializer.ShowDialog<T>(viewModel.Document);
    }
}
