using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static partial class ParameterPushExtensions
    {
        /// <summary>
        /// The first colours of the CAD colour index: 0 by block (black), 1 red, 2 yellow, 3 green,
        /// 4 cyan, 5 blue, 6 magenta, 7 white.
        /// </summary>
        private static readonly Color[] CadIndexColors =
        {
            new Color(0, 0, 0), new Color(255, 0, 0), new Color(255, 255, 0), new Color(0, 255, 0),
            new Color(0, 255, 255), new Color(0, 0, 255), new Color(255, 0, 255), new Color(255, 255, 255)
        };

        /// <summary>
        /// Shows, in a copy of the view kept for the purpose, the elements of the view whose run
        /// disagrees with the run schedule: no run id, a run id the schedule lacks, a run id
        /// carried by more than one circuit, or a size, start, finish, type or system other than
        /// the schedule's; the other elements lose an earlier highlight. The copy's id is kept in
        /// the document, so later checks reuse it.
        /// </summary>
        public static void CheckViews(View view)
        {
            Document document = view.Document;
            ParameterPushData data = JsonDeserializer.Load<ParameterPushData>(document);
            Schema schema = HighlightViewDataSchema();
            string fieldName = schema.ListFields().First().FieldName;

            document.RunInTransaction(HighlightViewIdParameterName, () =>
            {
                View highlightView = EntityFieldHelper.TryGetEntityField4(document.ProjectInformation, schema, fieldName, out int viewId)
                    ? document.GetElement(new ElementId(viewId)) as View
                    : null;
                if (highlightView == null)
                {
                    highlightView = (View)document.GetElement(view.Duplicate(ViewDuplicateOption.Duplicate));
                    highlightView.Name = HighlightViewIdParameterName;
                    document.ProjectInformation.SetEntity(EntityFieldHelper.CreateEntity(schema, fieldName, highlightView.Id.IntegerValue));
                }

                var elements = document.CreateCollector(view, true).ToElements()
                    .Select(element => (element, run: ParameterPushRunData.Read(element)))
                    .ToArray();
                var circuitIds = elements
                    .Where(item => item.element.Category?.Id.IntegerValue == (int)BuiltInCategory.OST_ElectricalCircuit && !string.IsNullOrEmpty(item.run.Id))
                    .GroupBy(item => item.run.Id)
                    .Where(group => group.Count() > 1)
                    .Select(group => group.Key)
                    .ToHashSet();

                var overrides = new OverrideGraphicSettings().SetProjectionLineColor(CadIndexColors[DuplicateCircuitNumberColor]);
                foreach (var (element, run) in elements)
                {
                    ParameterPushRunData scheduled = data.Runs.FirstOrDefault(item => item.Id == run.Id);
                    bool inconsistent = string.IsNullOrEmpty(run.Id)
                        || scheduled == null
                        || circuitIds.Contains(run.Id)
                        || !scheduled.Size.AlmostEqual(run.Size, null)
                        || scheduled.Start != run.Start
                        || scheduled.Finish != run.Finish
                        || scheduled.Type != run.Type
                        || scheduled.System != run.System;
                    highlightView.SetElementOverrides(element.Id, inconsistent ? overrides : new OverrideGraphicSettings());
                }
            });
        }
    }
}
