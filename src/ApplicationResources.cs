using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ApplicationResources
    {
        /// <summary>
        /// The icon a form shows: its owner's, or the application's when it has no owner.
        /// </summary>
        internal static Icon GetFormIcon(Form form) => form.Owner != null ? form.Owner.Icon : ApplicationIconHolder.ApplicationIcon;
    }
}
