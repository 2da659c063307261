using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SingletonHolder0706
    {
        internal static RepositoryItem Invoke(ExportItem item) => item.Properties;
    }
}
