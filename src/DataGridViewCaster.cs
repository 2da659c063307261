using System.Windows.Forms;

namespace alleBex
{
    internal static class DataGridViewCaster
    {
        internal static DataGridView AsDataGridView(Control control) => control as DataGridView;
    }
}
