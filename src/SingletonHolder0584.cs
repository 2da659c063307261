using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class SingletonHolder0584
    {
        /// <summary>
        /// The list's choice is inserted into the text by the editor itself, never taken as its value.
        /// </summary>
        internal static void Invoke(ExportItem item, CloseUpEventArgs e) => e.AcceptValue = false;
    }
}
