using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class PlacePointCommand
    {
        /// <summary>
        /// Places points around every crossing of two grids: for each direction chosen in the
        /// dialog, one point at the dialog's offset along the grid line nearest that direction.
        /// The result tells whether a point number had to be moved past one already used.
        /// </summary>
        private bool? PlaceAtGrids(UIDocument uiDocument, alleBex.Core.Revit.Points.PointGenerationData pointData, ItemSpec placementDialog, List<string> parameterNames, FamilySymbol familySymbol)
        {
            Document document = uiDocument.Document;
            var context = new PlacementContext
            {
                PlacementDialog = placementDialog,
                pointData = pointData,
                ValueNames = parameterNames,
                placedInstances = new List<FamilyInstance>(),
                document = document,
                familySymbol = familySymbol
            };
            Line[] lines = new FilteredElementCollector(document).OfClass(typeof(Grid)).Cast<Grid>()
                .Select(grid => grid.Curve as Line).Where(line => line != null).ToArray();
            var directions = new (Direction, XYZ)[]
            {
                (Direction.North, XYZ.BasisY),
                (Direction.South, XYZ.BasisY.Negate()),
                (Direction.East, XYZ.BasisX),
                (Direction.West, XYZ.BasisX.Negate()),
            };

            ConnectorFilters.RunInTransaction(document, TransactionName, () =>
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    for (int j = i + 1; j < lines.Length; j++)
                    {
                        XYZ crossing = GetCrossing(lines[i], lines[j]);
                        if (crossing == null)
                            continue;
                        var finder = new GridPointFinder
                        {
                            gridPoint = crossing,
                            candidatePoints = new List<XYZ> { lines[i].Direction, lines[i].Direction.Negate(), lines[j].Direction, lines[j].Direction.Negate() },
                            generatedPoints = new List<XYZ>(),
                            context = context
                        };
                        foreach (var (direction, vector) in directions)
                            finder.AddPointForGrid(direction, vector);
                        finder.GeneratePoints();
                    }
                }
            });
            return context.HasChanges;
        }

        /// <summary>
        /// Where two grid lines cross in plan, at the first line's height; null when they are
        /// parallel or cross outside either line.
        /// </summary>
        private static XYZ GetCrossing(Line first, Line second)
        {
            XYZ p = first.GetEndPoint(0), r = first.GetEndPoint(1) - p;
            XYZ q = second.GetEndPoint(0), s = second.GetEndPoint(1) - q;
            double denominator = r.X * s.Y - r.Y * s.X;
            if (Math.Abs(denominator) < 1e-9)
                return null;
            double t = ((q.X - p.X) * s.Y - (q.Y - p.Y) * s.X) / denominator;
            double u = ((q.X - p.X) * r.Y - (q.Y - p.Y) * r.X) / denominator;
            if (t < 0 || t > 1 || u < 0 || u > 1)
                return null;
            return new XYZ(p.X + t * r.X, p.Y + t * r.Y, p.Z);
        }

        private sealed partial class PlacedInstancesContext
        {
            /// <summary>
            /// Numbers the points placed by the prompt, those not among the instances found before
            /// it, from the stored number on, and gives them the layer and description.
            /// </summary>
            internal void RunPlacement(alleBex.Core.Revit.UI.Forms.ProgressTrackerDialog progressDialog)
            {
                var filter = new ExistingIdFilter
                {
                    existingIds = new HashSet<ElementId>(instances.Select(instance => instance.Id)),
                    progressDialog = progressDialog,
                    context = this
                };
                FamilyPlacement.GetInstances(document, FamilyPlacement.TransformOption.MultipleSelect, out FamilyInstance[] allInstances, out _);
                createdInstances = allInstances.Where(filter.IsExisting).ToArray();
                ConnectorFilters.RunInTransaction(document, nameof(RunPlacement), () =>
                {
                    foreach (FamilyInstance instance in createdInstances)
                    {
                        (string name, bool _) = FamilyPlacement.GetNextName(pointData.StartingPointNumber, parameterNames, false);
                        parameterNames.Add(name);
                        pointData.StartingPointNumber = name;
                        FamilyPlacement.SetPointData(instance, name, pointData.LayerName, pointData.Description, "");
                        progressDialog.Increment();
                    }
                });
                IsSuccessful = true;
                OnCompleted?.Invoke();
            }
        }
    }
}
