using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class ControlLayoutRegistrar
    {
        internal static void BeginInit(RepositoryItem item) => ((ISupportInitialize)item).BeginInit();
    }
}
