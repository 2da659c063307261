using System.Windows.Forms;

namespace alleBex
{
    internal static class StaticHolder413
    {
        internal static void Invoke(DataGridView grid, bool value) => grid.ReadOnly = value;
    }
}
