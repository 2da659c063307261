using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    /// <summary>
    /// The in-grid editor of a parameter name, with the filters that narrow the names it offers.
    /// </summary>
    internal sealed class ItemCollection : RepositoryItemButtonEdit
    {
        public bool FilterBuiltInParameters { get; set; }

        public bool FilterInType { get; set; }

        public bool FilterInView { get; set; }
    }
}
