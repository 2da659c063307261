/*
 * A Revit command that has the user pick two sets of elements in turn, groups each set into parts,
 * and returns each set as an array of part groups sorted by a direction value. Both picks use the
 * same filter, built from the active document and narrowed by a connector check. The first set is
 * grouped before the second prompt appears. A selection context struct carries the UI document,
 * active document and tolerance through these steps by reference.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class SortedElementCommand : CommandBase
    {
        /// <summary>
        /// Static, so one help link value is shared by every instance of the command.
        /// </summary>
        private static string _helpLinkUrl;
        private View _view;

        protected override string ButtonText => ButtonTextSource.Get();

        public override string ClassName => ClassNameSource.Get();

        protected override string TooltipText => ResourceStrings.GetString(151915);

        internal static string HelpLinkUrl
        {
            get => _helpLinkUrl;
            set => _helpLinkUrl = value;
        }

        public override string Description => DescriptionSource.Get();

        public override Stream IconResource => ResourceLoader2.GetStream(IconResourceNames.Get(), ResourceStrings.GetString(151952));

        protected override bool IsEnabled => StateCodes.GetInt32(29768) != 0;

        private View View
        {
            get => _view;
            set => _view = value;
        }

        /// <summary>
        /// Returns (null, null) if the first pick yields nothing usable or its grouping is
        /// rejected; the second entry alone can still be null when only the second grouping is
        /// rejected, so callers must check both entries.
        /// </summary>
        private (MepPart[][], MepPart[][]) GetDistributionTransformerDirectionPoints(ref SelectionContext context)
        {
            // Set first so the later ConnectorFilters calls in this method work against the
            // current UI document.
            ConnectorFilters.SetContext(UiDocumentWrapper.Invoke(context.UiDocument));
            ElementFilter2 filter = SelectionFilterFactory.Invoke(DocumentProvider.Get(), context.ActiveDocument).Build((SelectionConfigurationFeatures)StateCodes.GetInt32(29832), out SelectionFilter baseFilter);
            filter.Where(element => ConnectorFilters.IsValidElement(element));
            // The method stops here only when the pick reports failure and also left the element
            // sequence null.
            if (!SelectionHelper.TryPick(filter, context.UiDocument, StateCodes.GetInt32(29836) != 0,
                    BindingExpressionBuilder.Get(FirstPromptText.Get(), ConnectorFilters.CompareSizeValue(context.Tolerance, ActiveDocumentContext.Current, SizeFilterText.Get(), StateCodes.GetInt32(29840) != 0)),
                    out IEnumerable<Element> acA, null, StateCodes.GetInt32(29844) != 0, StateCodes.GetInt32(29848) != 0) && acA == null)
                return (null, null);
            var r = acA.ToArray();
            if (Sequences.IsNullOrEmpty(r))
            {
                return (null, null);
            }
            // Grouping the first set before the second prompt means a rejected grouping ends the
            // command without asking the user again.
            var m = GetConnectionPoints(r, ref context);
            if (m == null)
            {
                return (null, null);
            }
            if (!SelectionHelper.TryPick(filter, context.UiDocument, StateCodes.GetInt32(29852) != 0,
                    BindingExpressionBuilder.Get(SecondPromptText.Get(), ConnectorFilters.CompareSizeValue(context.Tolerance, ActiveDocumentContext.Current, SizeFilterText.Get(), StateCodes.GetInt32(29856) != 0)),
                    out IEnumerable<Element> acO, null, StateCodes.GetInt32(29860) != 0, StateCodes.GetInt32(29864) != 0) && acO == null)
                return (null, null);
            var o = acO.ToArray();
            if (Sequences.IsNullOrEmpty(o))
            {
                return (null, null);
            }
            var y = GetConnectionPoints(o, ref context);
            return (m, y);
        }

        private MepPart[][] GetConnectionPoints(IEnumerable<Element> elements, ref SelectionContext context)
        {
            IEnumerable<MepPart[]> groups = PartGrouping.GroupElements(elements);
            // Counts the groups before anything else; above the limit the user gets a message and
            // null is returned.
            if (groups.Count() > StateCodes.GetInt32(29868))
            {
                MessageDialog.Show(TooManyGroupsText.Get(), Caption);
                return null;
            }
            // Only the first group is split and sorted, and each piece is ordered by the direction
            // taken from the origin of one member.
            return PartGrouping.SplitGroup(groups.First(), StateCodes.GetInt32(29872) != 0)
                .OrderBy(group => LineDirectionGetter.Invoke(PartOrigin.Invoke(group[StateCodes.GetInt32(123964)])))
                .ToArray();
        }

        /// <summary>
        /// Passed by ref, so field changes made inside the methods are seen by the caller.
        /// </summary>
        private struct SelectionContext
        {
            public UIDocument UiDocument;
            public Document ActiveDocument;
            public double Tolerance;
            public SortedElementCommand Command;
        }
    }
}
