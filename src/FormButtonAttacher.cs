using DevExpress.XtraEditors;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class FormButtonAttacher
    {
        internal static void Invoke(ValidatableForm form, PictureEdit pictureEdit) => form.Controls.Add(pictureEdit);
    }
}
