using System;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using alleBex.Core.Revit.SelectionFilter.Forms;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// A button edit whose value is a <see cref="SelectionFilter"/>; its button opens the
    /// selection filter designer on it, offering the categories its settings allow.
    /// </summary>
    internal sealed class SelectionFilterEditButton : ButtonEdit
    {
        public RepositoryItemSelectionFilterEditButton Button => (RepositoryItemSelectionFilterEditButton)Properties;

        public override string EditorTypeName => RepositoryItemSelectionFilterEditButton.EditorName;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSelectionFilterEditButton();

        protected override void OnButtonClick(DevExpress.XtraEditors.Controls.EditorButton button)
        {
            base.OnButtonClick(button);
            // The designer works on a copy, so Cancel leaves the value as it was.
            SelectionFilter copy = SelectionFilter.FromCustomSerializedString((EditValue as SelectionFilter)?.ToCustomSerializedString());
            Func<Category, bool> categories = Button.AvailableCategoriesFilter;
            using (SelectionFilterDesigner designer = new SelectionFilterDesigner(copy, true, categories == null ? null : new Predicate<Category>(categories)))
            {
                if (designer.ShowDialog(FindForm()) == DialogResult.OK)
                    EditValue = designer.Filter;
            }
        }

        public T GetSelectedValue<T>() where T : class => EditValue as T;

        public bool IsEmpty() => EditValue == null;
    }
}
