using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using alleBex.Core.Revit.SelectionFilter.Forms;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// A button edit whose value is a <see cref="SelectionFilter"/>; its button picks one of the
    /// saved filters.
    /// </summary>
    internal sealed class SelectionFilterEditButton : ButtonEdit
    {
        public RepositoryItemSelectionFilterEditButton Button => (RepositoryItemSelectionFilterEditButton)Properties;

        public override string EditorTypeName => RepositoryItemSelectionFilterEditButton.EditorName;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSelectionFilterEditButton();

        protected override void OnButtonClick(DevExpress.XtraEditors.Controls.EditorButton button)
        {
            base.OnButtonClick(button);
            SelectionFilter filter = SelectSelectionFilter.ShowSelectionFilterDialog(FindForm());
            if (filter != null)
                EditValue = filter;
        }

        public T GetSelectedValue<T>() where T : class => EditValue as T;

        public bool IsEmpty() => EditValue == null;
    }
}
