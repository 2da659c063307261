using DevExpress.XtraEditors;

namespace alleBex
{
    internal abstract class ButtonInfo : XtraUserControl
    {
        internal virtual bool ShowSaveButton => false;

        internal abstract void Save();
    }
}
