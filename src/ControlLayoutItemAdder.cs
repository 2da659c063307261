using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class ControlLayoutItemAdder
    {
        internal static void EndInit(RepositoryItem item) => ((ISupportInitialize)item).EndInit();
    }
}
