using System.ComponentModel;

namespace alleBex
{
    internal static class ErrorCatalog
    {
        internal static BindingList<string> Invoke(ExportItem item) => item.ValidItems;
    }
}
