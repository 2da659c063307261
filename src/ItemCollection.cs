using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// The entries the editor shows for the names it offers.
        /// </summary>
        public object[] DisplayLookup { get; private set; } = new object[0];

        public void InitializeDisplayLookup<T>(IEnumerable<T> entries) => DisplayLookup = entries.Cast<object>().ToArray();
    }
}
