using System.Collections.Generic;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace alleBex
{
    /// <summary>
    /// The settings of an <see cref="ExportItem"/>: the names it offers, values it must not offer,
    /// and how its list pops up. It keeps the document it is given; it offers only the names given
    /// to it.
    /// </summary>
    internal sealed class SyncTargetType : RepositoryItemPopupContainerEdit
    {
        private static bool registered;

        /// <summary>
        /// Makes the editor known to DevExpress by its name, once, so grids and designers can
        /// create it.
        /// </summary>
        internal static void Initialize()
        {
            if (registered)
                return;
            registered = true;
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(ResourceStrings.Get(141418), typeof(ExportItem),
                typeof(SyncTargetType), typeof(PopupContainerEditViewInfo), new PopupContainerEditPainter(), true));
        }

        public override string EditorTypeName => ResourceStrings.Get(141418);

        public bool AutoComplete { get; set; } = true;

        public bool ImmediatePopup { get; set; }

        public bool Sorted { get; set; }

        public HashSet<string> ExcludedValues { get; } = new HashSet<string>();

        /// <summary>
        /// The names the editor offers.
        /// </summary>
        public List<string> Values { get; } = new List<string>();

        public void AddRange(IEnumerable<string> values) => Values.AddRange(values);

        public Document Document { get; private set; }

        public void SetDocument(Document document)
        {
            Document = document;
        }
    }
}
