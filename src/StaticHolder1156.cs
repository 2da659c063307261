using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder1156
    {
        internal static XtraInputBoxArgs Call(IWin32Window owner, string prompt, string title, string defaultResponse) => new XtraInputBoxArgs(owner, prompt, title, defaultResponse);
    }
}
