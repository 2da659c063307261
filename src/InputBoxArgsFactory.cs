using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InputBoxArgsFactory
    {
        internal static XtraInputBoxArgs Call(IWin32Window owner, string prompt, string caption, object defaultResponse, DialogResult[] buttons, Icon icon, int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound beepSound) => new XtraInputBoxArgs(owner, prompt, caption, defaultResponse, buttons, icon, defaultButtonIndex, allowHtmlText, beepSound);
        internal static XtraInputBoxArgs Invoke(IWin32Window owner, string prompt, string caption, object defaultResponse, DialogResult[] buttons, Icon icon, int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound beepSound) => Call(owner, prompt, caption, defaultResponse, buttons, icon, defaultButtonIndex, allowHtmlText, beepSound);
    }
}
