/*
 * Derives sleeve geometry: a face plane, a second plane, two origin points, two axes taken from a
 * connector's orientation transform, and a height. The face and planes come either from the
 * sleeve's source faces or, when there is no source, from its connectors. EnumerateRoutePoints
 * feeds that frame into a lazy sequence: it offsets corner points, shifts the sleeve line to each
 * one, and yields where that line meets each plane. CornerPoints settings (Length, UseAlternate)
 * must be set before enumeration, because they are read only when enumeration begins.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal sealed partial class SleeveBuilder
    {
        private sealed partial class FaceHolder
        {
            /// <summary>
            /// Projects a point onto the held Face and returns the projected XYZ, or null when
            /// FaceProjector returns no result, so callers must null-check.
            /// </summary>
            internal Autodesk.Revit.DB.XYZ IntersectFace(Autodesk.Revit.DB.XYZ point)
            {
                Autodesk.Revit.DB.IntersectionResult projection = FaceProjector.Invoke(Face, point);
                if (projection == null)
                    return null;
                return IntersectionPoint.Get(projection);
            }
        }

        private sealed partial class CornerPoints
        {
            /// <summary>
            /// Divided by a StateCodes constant in ComputeEndpoints to give the context's
            /// clearance, so it is read fresh on each call.
            /// </summary>
            public double Length;
            /// <summary>
            /// When false, the height is always a fixed constant; when true, it is the source's
            /// height, or another constant if the sleeve has no source.
            /// </summary>
            public bool UseAlternate;

            internal System.ValueTuple<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.Plane, Autodesk.Revit.DB.Plane, double> ComputeEndpoints(SleeveHost sleeve)
            {
                SleeveBuilder.ConnectorMatchContext context = new SleeveBuilder.ConnectorMatchContext();
                context.sleeve = sleeve;
                // Set before any plane or connector lookup so that ComputeFacePlane and
                // MatchesConnector see this clearance.
                context.clearance = Length / StateCodes.GetDouble(119120);
                Autodesk.Revit.DB.PlanarFace face;
                Autodesk.Revit.DB.Plane facePlane;
                Autodesk.Revit.DB.Plane tangentPlane;
                Autodesk.Revit.DB.Connector[] connectors;
                // With a source, both planes come from its primary and secondary face/point pairs;
                // otherwise both come from the owner's connectors.
                if (SleeveSource.Invoke(context.sleeve) != null)
                {
                    System.ValueTuple<Autodesk.Revit.DB.PlanarFace, Autodesk.Revit.DB.Plane> facePair;
                    facePair = context.ComputeFacePlane(PrimaryFace.Invoke(context.sleeve), PrimaryPoint.Invoke(context.sleeve));
                    face = facePair.Item1;
                    facePlane = facePair.Item2;
                    tangentPlane = context.ComputeFacePlane(SecondaryFace.Invoke(context.sleeve), SecondaryPoint.Invoke(context.sleeve)).Item2;
                }
                else
                {
                    // Materialised as an array because four connector slots are indexed next; a
                    // connector list shorter than those indexes throws before any plane is built.
                    connectors = System.Linq.Enumerable.ToArray<Autodesk.Revit.DB.Connector>(ConnectorFilters.GetConnectors(ConnectorOwner.Invoke(context.sleeve), new Autodesk.Revit.DB.ConnectorType[0]));
                    System.ValueTuple<Autodesk.Revit.DB.PlanarFace, Autodesk.Revit.DB.Plane> facePair;
                    facePair = context.ComputeFacePlane(ConnectorFilters.GetPlanarFace(connectors[StateCodes.GetInt(119128)]), ConnectorOrigin.Invoke(connectors[StateCodes.GetInt(119132)]));
                    face = facePair.Item1;
                    facePlane = facePair.Item2;
                    tangentPlane = context.ComputeFacePlane(ConnectorFilters.GetPlanarFace(connectors[StateCodes.GetInt(119136)]), ConnectorOrigin.Invoke(connectors[StateCodes.GetInt(119140)])).Item2;
                }
                // Enumerable.First throws InvalidOperationException if no connector of the sleeve
                // element satisfies MatchesConnector, so every sleeve needs at least one match.
                Autodesk.Revit.DB.Transform orientation = ConnectorOrientation.Invoke(System.Linq.Enumerable.First<Autodesk.Revit.DB.Connector>(ConnectorFilters.GetConnectors(context.sleeve.Element, new Autodesk.Revit.DB.ConnectorType[0]), new System.Func<Autodesk.Revit.DB.Connector, bool>(context.MatchesConnector)));
                
                double moduleHeight;
                if (!UseAlternate)
                {
                    moduleHeight = StateCodes.GetDouble(119144);
                }
                else
                {
                    SleeveEnumerator source = SleeveSource.Invoke(context.sleeve);
                    moduleHeight = source == null ? StateCodes.GetDouble(119152) : SourceHeight.Get(source);
                }
                double height = moduleHeight;

                // Falls back to the plane origin when there is no planar face (source path) or the
                // face yields no point; both origins can therefore be the same XYZ.
                Autodesk.Revit.DB.XYZ firstOrigin = (face != null ? FaceFirstPoint.Get(face) : null) ?? PlaneOrigin.Invoke(facePlane);
                Autodesk.Revit.DB.XYZ secondOrigin = (face != null ? FaceSecondPoint.Get(face) : null) ?? PlaneOrigin.Invoke(facePlane);
                
                return (
                    firstOrigin,
                    secondOrigin,
                    TransformFirstAxis.Invoke(orientation),
                    TransformSecondAxis.Invoke(orientation),
                    facePlane,
                    tangentPlane,
                    height
                );
            }

            internal IEnumerable<Autodesk.Revit.DB.XYZ> EnumerateEdgePoints(SleeveHost sleeve)
            {
                // Only builds the iterator with Owner and Input attached; no geometry is computed
                // until a caller starts enumerating.
                return new CornerPointIterator(StateCodes.GetInt(119160)){Owner = this, Input = sleeve};
            }

            internal IEnumerable<Autodesk.Revit.DB.XYZ> EnumerateRoutePoints(SleeveHost sleeve)
            {
                SleeveBuilder.OffsetState offset = new SleeveBuilder.OffsetState();
                System.ValueTuple<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.Plane, Autodesk.Revit.DB.Plane, double> endpoints = ComputeEndpoints(sleeve);
                // The offset grows with the sleeve size (scaled by a constant) plus the height
                // from ComputeEndpoints.
                offset.Distance = sleeve.Size / StateCodes.GetDouble(149860) + endpoints.Item7;
                Autodesk.Revit.DB.XYZ[] corners = XyzArrays.NewXyzArray(StateCodes.GetInt(149868));
                corners[StateCodes.GetInt(149872)] = endpoints.Item1;
                corners[StateCodes.GetInt(149876)] = endpoints.Item2;
                corners[StateCodes.GetInt(149880)] = endpoints.Item3;
                corners[StateCodes.GetInt(149884)] = endpoints.Item4;
                // The sequence is the corner array followed by each corner passed through
                // MapCorner, with every element then moved by OffsetPoint, so it has twice as many
                // points as the array has slots.
                IEnumerator<Autodesk.Revit.DB.XYZ> points = EventTrigger.Invoke(corners
                    .Concat(corners.Select<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ>(SleeveBuilder.DelegateCache.ElementSelectors.MapCorner))
                    .Select<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ>(offset.OffsetPoint));
                try
                {
                    while (EnumeratorHelper.Invoke(points))
                    {
                        Autodesk.Revit.DB.XYZ point = SharedHolderFour2.Invoke(points);
                        // The sleeve's line is translated by the offset point, so each yielded
                        // pair lies on a parallel copy of the sleeve line.
                        Autodesk.Revit.DB.Line currentLine = ConnectorFilters.ToLine(ConnectorFilters.Translate(sleeve.Line, point));
                        // Two results per offset point, face plane first and then the second
                        // plane; a consumer pairing them relies on this order.
                        yield return ConnectorFilters.IntersectPlane(endpoints.Item5, currentLine);
                        yield return ConnectorFilters.IntersectPlane(endpoints.Item6, currentLine);
                    }
                }
                finally
                {
                    // Runs even when the caller stops enumerating early, so the inner enumerator
                    // is always released.
                    if (points != null)
                    {
                        DisposeHelper.Invoke(points);
                    }
                }
            }

            private sealed partial class CornerPointIterator : IEnumerable<Autodesk.Revit.DB.XYZ>, IEnumerable, IEnumerator<Autodesk.Revit.DB.XYZ>, IDisposable, IEnumerator
            {
                /// <summary>
                /// Seeded from the constructor argument and used as the iterator's position marker.
                /// </summary>
                private int state;

                private Autodesk.Revit.DB.XYZ current;

                private int initialThreadId;

                public SleeveBuilder.CornerPoints Owner;

                private SleeveHost sleeve;

                public SleeveHost Input;

                private System.ValueTuple<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.Plane, Autodesk.Revit.DB.Plane, double> CornerFrame;

                private IEnumerator<Autodesk.Revit.DB.Line> lineEnumerator;

                private Autodesk.Revit.DB.Line currentLine;

                [System.Diagnostics.DebuggerHidden]
                public CornerPointIterator(int state)
                {
                    this.state = state;
                    // Records the creating thread's id at construction.
                    initialThreadId = ThreadIds.Get();
                }
            }
        }
    }
}
