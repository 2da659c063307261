using System.Windows.Forms;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class ValidatableFormCaster
    {
        internal static ValidatableForm Cast(Control control) => control as ValidatableForm;
    }
}
