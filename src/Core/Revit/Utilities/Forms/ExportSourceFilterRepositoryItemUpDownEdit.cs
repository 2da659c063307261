using DevExpress.XtraEditors.Repository;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex.Core.Revit.Utilities.Forms
{
    /// <summary>
    /// The editor of an export's source filter cell: a selection filter button.
    /// </summary>
    internal sealed class ExportSourceFilterRepositoryItemUpDownEdit : RepositoryItemSelectionFilterEditButton
    {
        public RepositoryItem Self => this;
    }
}
