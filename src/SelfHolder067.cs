using System.Data;

namespace alleBex
{
    internal static class SelfHolder067
    {
        internal static DataTable Call(DataTable table) => table.Copy();
    }
}
