using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// The picture control that shows the add-in's logo on its dialogs.
    /// </summary>
    internal sealed class LogoGraphic : PictureEdit
    {
    }
}
