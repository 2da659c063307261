using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class BendFamilyCommand
    {
        /// <summary>
        /// Groups the bends by their length parameter (equal within tolerance) and, in each group,
        /// orders them along the baseline through the first bend's vertex, in the direction that
        /// halves its two connector directions: the vertices of parallel bends lie on that line.
        /// Each group yields its bends, their distances along the baseline from the first one, and
        /// the angle between each bend's connector directions. Bends off the baseline are skipped.
        /// </summary>
        private static (FamilyInstance[] elements, double[] locations, double[] angles)[] ComputeBendPlacements(FamilyInstance[] instances, out FamilyInstance[] skippedInstances)
        {
            CollectionFilterContext skipped = new CollectionFilterContext { Candidates = new List<FamilyInstance>() };
            skipped.OnMatch = skipped.CheckCandidate;
            Func<FamilyInstance, double> lengthSelector = DelegateCache.FamilyLengthSelector ?? (DelegateCache.FamilyLengthSelector = DelegateCache.Instance.GetLengthParameter);
            Func<double, double, bool> comparer = DelegateCache.DoubleComparer ?? (DelegateCache.DoubleComparer = DelegateCache.Instance.AreEqualWithinTolerance);
            List<(double length, List<FamilyInstance> members)> groups = new List<(double length, List<FamilyInstance> members)>();
            foreach (FamilyInstance instance in instances)
            {
                double length = lengthSelector(instance);
                int index = groups.FindIndex(group => comparer(group.length, length));
                if (index < 0)
                {
                    groups.Add((length, new List<FamilyInstance> { instance }));
                }
                else
                {
                    groups[index].members.Add(instance);
                }
            }
            List<(FamilyInstance[] elements, double[] locations, double[] angles)> placements = new List<(FamilyInstance[] elements, double[] locations, double[] angles)>();
            foreach ((double _, List<FamilyInstance> members) in groups)
            {
                XYZ[] normals = GetConnectorNormals(members.First());
                IntersectionContext context = new IntersectionContext
                {
                    Baseline = Line.CreateUnbound(GetConnectorIntersection(members.First()), normals[0].Add(normals[1]))
                };
                (FamilyInstance element, XYZ location, double bendSize)[] projected = members.Select(context.IntersectWithBaseline).ToArray();
                Func<(FamilyInstance element, XYZ location, double bendSize), bool> filter = DelegateCache.TupleFilter ?? (DelegateCache.TupleFilter = DelegateCache.Instance.HasFamilyInstance);
                for (int i = 0; i < members.Count; i++)
                {
                    if (!filter(projected[i]))
                    {
                        skipped.OnMatch(members[i]);
                    }
                }
                (FamilyInstance element, XYZ location, double bendSize)[] kept = projected.Where(filter)
                    .OrderBy(DelegateCache.TupleLengthSelector ?? (DelegateCache.TupleLengthSelector = DelegateCache.Instance.GetTupleDistance))
                    .ToArray();
                if (kept.Length == 0)
                {
                    continue;
                }
                FamilyInstance[] elements = kept.Select(DelegateCache.TupleProjector ?? (DelegateCache.TupleProjector = DelegateCache.Instance.ToInstancePoint))
                    .Select(pair => pair.element)
                    .ToArray();
                double[] locations = kept.Select(tuple => tuple.bendSize - kept[0].bendSize).ToArray();
                double[] angles = elements.Select(element =>
                {
                    XYZ[] elementNormals = GetConnectorNormals(element);
                    return elementNormals[0].AngleTo(elementNormals[1]);
                }).ToArray();
                placements.Add((elements, locations, angles));
            }
            skippedInstances = skipped.Candidates.ToArray();
            return placements.ToArray();
        }

        /// <summary>
        /// The normals of the planes of a bend's two connectors, that is their directions.
        /// </summary>
        private static XYZ[] GetConnectorNormals(FamilyInstance instance)
        {
            return ConnectorFilters.GetConnectors(instance, Array.Empty<ConnectorType>())
                .Select(DelegateCache.ConnectorPlaneSelector ?? (DelegateCache.ConnectorPlaneSelector = DelegateCache.Instance.GetConnectorPlane))
                .Select(plane => plane.Normal)
                .ToArray();
        }

        private sealed partial class ProcessingContext
        {
            /// <summary>
            /// Sets the legs of each group's bends so that they end in the connector planes of the
            /// group's first bend: a vertex further along the baseline by d shortens both legs by
            /// d times the cosine of half the angle between the connector directions.
            /// </summary>
            internal void ApplyPlacements()
            {
                foreach ((FamilyInstance[] elements, double[] locations, double[] angles) in PlacementData)
                {
                    double startLength = Configurator.GetStartTotalLength(elements[0]);
                    double endLength = Configurator.GetEndTotalLength(elements[0]);
                    for (int i = 1; i < elements.Length; i++)
                    {
                        double shift = locations[i] * Math.Cos(angles[i] / 2.0);
                        Configurator.SetStartTotalLength(elements[i], startLength - shift);
                        Configurator.SetEndTotalLength(elements[i], endLength - shift);
                    }
                }
            }

            internal void RefreshInstances()
            {
                SequenceHelpers.ForEach(Instances, Configurator.RefreshBend);
            }

            internal void CompleteInstances()
            {
                ProcessAllInstances();
            }
        }
    }
}
