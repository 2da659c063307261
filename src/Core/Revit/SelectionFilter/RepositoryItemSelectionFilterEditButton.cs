using System;
using System.IO;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// The settings of a <see cref="SelectionFilterEditButton"/>: its icon, the name of the
    /// dialog it opens and the categories that dialog offers.
    /// </summary>
    public class RepositoryItemSelectionFilterEditButton : RepositoryItemButtonEdit
    {
        public const string EditorName = nameof(SelectionFilterEditButton);

        /// <summary>
        /// Makes the editor known to DevExpress by its name, so grids and designers can create it.
        /// </summary>
        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(SelectionFilterEditButton),
                typeof(RepositoryItemSelectionFilterEditButton), typeof(ButtonEditViewInfo), new ButtonEditPainter(), true));
        }

        public override string EditorTypeName => EditorName;

        /// <summary>
        /// Categories the filter dialog offers; null offers all.
        /// </summary>
        public Func<Category, bool> AvailableCategoriesFilter { get; set; }

        /// <summary>
        /// The same categories filter, under the name the export utility sets.
        /// </summary>
        public Func<Category, bool> ElementSelectionFilter
        {
            get => AvailableCategoriesFilter;
            set => AvailableCategoriesFilter = value;
        }

        /// <summary>
        /// Whether the editor's buttons show.
        /// </summary>
        public bool Visible
        {
            get => Buttons.Count == 0 || Buttons[0].Visible;
            set
            {
                foreach (EditorButton button in Buttons)
                {
                    button.Visible = value;
                }
            }
        }

        public Stream IconStream { get; set; }

        public string DialogName { get; set; }

        public override string GetDisplayText(object editValue) =>
            editValue is SelectionFilter filter ? filter.Name : base.GetDisplayText(editValue);
    }
}
