/*
 * Turns an ordered path of Revit elements into clearance solids around it. The constructor splits
 * the path into straight runs and the fitting instances between them. GetSolids returns a lazy
 * enumerator that asks each segment in turn for its solids. Each segment takes the plane the
 * previous segment ended on and hands back, through a ref parameter, the plane it ends on, so
 * segments must be processed in path order. Each segment builds one solid group per clearance side
 * whose check passes on the ClearanceSettings, and sizes it from that side's clearance amount.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal sealed partial class ClearanceSolidBuilder
    {
        /// <summary>
        /// The path exactly as passed in; the segments built from it hold their own element
        /// subsets.
        /// </summary>
        private readonly Element[] elements;

        /// <summary>
        /// Read by the solid iterator and passed to every segment's GetSolids, so one settings
        /// object sizes the whole path.
        /// </summary>
        private readonly ClearanceSettings clearance;

        /// <summary>
        /// Built once in the constructor, in path order; the iterator walks this array and relies
        /// on that order to chain planes.
        /// </summary>
        private readonly ClearanceSegment[] segments;

        private Element[] Elements => elements;

        private ClearanceSettings Clearance => clearance;

        private ClearanceSegment[] Segments => segments;

        /// <summary>
        /// Splits the elements, in path order, into runs and the fittings between them.
        /// </summary>
        internal ClearanceSolidBuilder(Element[] elements, ClearanceSettings clearance)
        {
            this.elements = elements;
            this.clearance = clearance;
            // A single working group collects consecutive non-fitting elements into Elements2 and
            // the finished segments into Segments2; it is passed by ref to FlushRun.
            var group = new ElementGroup { Elements2 = new List<Element>(), Segments2 = new List<ClearanceSegment>() };
            for (int i = 0; i < elements.Length; i++)
            {
                // Any FamilyInstance counts as a fitting and breaks the current run; every other
                // element type is added to the run.
                if (elements[i] is FamilyInstance fitting)
                {
                    // The run gathered so far must be closed before the fitting is added, or the
                    // fitting would come before it in Segments2.
                    FlushRun(ref group);
                    // The fitting records its path neighbours; at either end of the array
                    // InvalidElementId stands in. For elements [A, B, F, C], F gets B's id as
                    // previous and C's id as next.
                    group.Segments2.Add(new FittingSegment(
                      fitting,
                      i > 0 ? elements[i - 1].Id : ElementId.InvalidElementId,
                      i + 1 < elements.Length ? elements[i + 1].Id : ElementId.InvalidElementId));
                }
                else
                {
                    group.Elements2.Add(elements[i]);
                }
            }
            // Closes the trailing run. Tracing [A, B, F, C] gives a run of A and B, the fitting F,
            // and a run of C; [F1, F2] gives two fittings and no runs, because FlushRun skips
            // empty groups.
            FlushRun(ref group);
            // The segment order matches the path order that MoveNext depends on.
            segments = group.Segments2.ToArray();
        }

        /// <summary>
        /// No geometry is built here. Solids are computed one segment at a time as the caller
        /// enumerates, and a second enumeration builds them all again.
        /// </summary>
        internal IEnumerable<Solid> GetSolids()
        {
            return new SolidIterator(StateCodes.GetConstant(77512)) { Owner = this };
        }

        /// <summary>
        /// Does nothing when no run elements are pending, so back-to-back fittings and a fitting at
        /// either end add no empty RunSegment.
        /// </summary>
        private static void FlushRun(ref ElementGroup group)
        {
            // The RunSegment is created from the pending elements before ConstantHolder96 is
            // applied to the same list.
            if (group.Elements2.Any())
            {
                SegmentAppender.Invoke(
                  group.Segments2,
                  new RunSegment(SingletonHolder09810.Invoke(group.Elements2)));
                ConstantHolder96.Invoke(group.Elements2);
            }
        }

        /// <summary>
        /// One piece of the path. StartPoint and EndPoint are used only for the first segment, to
        /// build the starting plane; GetSolids does the real work.
        /// </summary>
        internal abstract class ClearanceSegment
        {
            /// <summary>
            /// The plane parameter carries the section plane in and returns the plane the segment
            /// ends on, ready for the next segment; each tuple pairs a solid with the clearance
            /// side it belongs to.
            /// </summary>
            internal abstract (Solid, SegmentKind)[] GetSolids(
              ClearanceSettings clearance,
              ref Plane plane);

            internal abstract XYZ StartPoint();

            internal abstract XYZ EndPoint();

            /// <summary>
            /// Returns a four-corner rectangle in the local UV coordinates of a section plane, made
            /// from the given bounds. Runs and fittings both express each clearance band this way.
            /// </summary>
            protected static ViewFilterSpec BuildRectangleLoop(
              double top,
              double bottom,
              double left,
              double right)
            {
                // The array size and every index below come from StateCodes, so the corner order
                // depends on those constants.
                UV[] points = UVArrayFactory.CreateArray(StateCodes.GetConstant(135636));
                points[StateCodes.GetConstant(135640)] = StaticHolder302.Get(right, top);
                points[StateCodes.GetConstant(135644)] = StaticHolder302.Get(left, top);
                points[StateCodes.GetConstant(135648)] = StaticHolder302.Get(left, bottom);
                points[StateCodes.GetConstant(135652)] = StaticHolder302.Get(right, bottom);
                return new ViewFilterSpec(points);
            }
        }

        internal sealed partial class RunSegment : ClearanceSegment
        {
            /// <summary>
            /// The run's elements in path order; the connector that sets the cross-section size and
            /// the parameter that may override it are both read from this array.
            /// </summary>
            internal readonly Element[] elements;

            internal readonly ConduitRun run;

            internal readonly OrderedCurveChain curves;

            /// <summary>
            /// The ConduitRun and the ordered curve chain are both built eagerly here, so a bad
            /// element array fails when the builder is constructed, not when solids are enumerated.
            /// </summary>
            public RunSegment(Element[] elements)
            {
                this.elements = elements;
                run = new ConduitRun(CachedInstanceHolder2.Get(this));
                curves = OrderedCurveChain.Create(InstanceHolderB.Get(this).GetCurves());
            }

            private Element[] Elements => elements;

            private ConduitRun Run => run;

            private OrderedCurveChain Curves => curves;

            internal override XYZ StartPoint()
            {
                return XYZNormalizer.Invoke(
                  SentinelType23.Invoke(
                    CurveEvaluator.Invoke(
                      ProtectedHolderD.Invoke(InstanceBox.Get(this), StateCodes.GetConstant(135656)),
                      StateCodes.GetDouble(135660),
                      StateCodes.GetConstant(135668) != 0)));
            }

            internal override XYZ EndPoint()
            {
                return ConstantHolder642.Invoke(
                  ProtectedHolderD.Invoke(InstanceBox.Get(this), StateCodes.GetConstant(135672)),
                  StateCodes.GetConstant(135676));
            }

            /// <summary>
            /// Builds a sweep for each enabled clearance side. Every sweep starts from the incoming
            /// plane and follows the same curve chain, and the plane from the first completed sweep
            /// is handed back to the next segment.
            /// </summary>
            internal override (Solid, SegmentKind)[] GetSolids(
              ClearanceSettings clearance,
              ref Plane plane)
            {
                RunSegmentState state = new RunSegmentState();
                state.Owner = this;
                state.Clearance2 = clearance;
                // If the chain does not start on the incoming plane's point, it is reversed in
                // place so that sweeping runs away from the previous segment. The reversal
                // persists on this segment for later calls.
                if (!ConnectorFilters.IsAlmostEqualTo(
                      InstanceBox.Get(this).PointAt(StateCodes.GetConstant(135680)),
                      SingletonHolder00910.Invoke(plane)))
                {
                    InstanceBox.Get(this).ReverseInPlace();
                }

                // The cross-section comes from the first connector of one element; a run whose
                // elements change size along the path is still swept with this single size.
                Connector connector = ClearanceHelper
                  .GetConnectors(CachedInstanceHolder2.Get(this)[StateCodes.GetConstant(135684)])
                  .First();
                double width = ConnectorFilters.GetWidth(connector);
                state.Height = ConnectorFilters.GetHeight(connector);

                // A size parameter read from an element, when present and not blank, overrides the
                // connector's width and height.
                Parameter parameter = CamelCaseNaming.Invoke(
                  CachedInstanceHolder2.Get(this)[StateCodes.GetConstant(135688)],
                  (BuiltInParameter)StateCodes.GetConstant(135692));
                state.ParameterText = parameter == null
                  ? MessageIcons.Value
                  : SingletonHolder06810.Get(parameter);

                // SplitParameterText first reduces the text to one piece, running under
                // RetryHelper. The result is then split again, and two of the parts are parsed as
                // lengths in the active document's units.
                if (!TextUtilities.IsBlank(state.ParameterText))
                {
                    // RetryHelper is given null for both middle arguments and two StateCodes
                    // values; how it retries on failure is up to RetryHelper.
                    RetryHelper.TryWithRetry(
                      new Action(state.SplitParameterText),
                      null,
                      null,
                      StateCodes.GetConstant(135696),
                      StateCodes.GetConstant(135700));
                    // If the text has fewer parts than the indices used below, indexing throws and
                    // GetSolids fails for this run.
                    string text = state.ParameterText;
                    char[] separators = CharArrayFactory.NewCharArray(StateCodes.GetConstant(135704));
                    separators[StateCodes.GetConstant(135708)] = (char)StateCodes.GetConstant(135712);
                    string[] parts = ConstantHolder061.Invoke(text, separators);
                    width = ConnectorFilters.ParseLength(
                      parts[StateCodes.GetConstant(135716)],
                      ActiveDocumentContext.ActiveDocument,
                      SingletonHolder0973.Get());
                    state.Height = ConnectorFilters.ParseLength(
                      parts[StateCodes.GetConstant(135720)],
                      ActiveDocumentContext.ActiveDocument,
                      SingletonHolder0973.Get());
                }

                // Every AddSegment call appends its tagged solids to this shared list, so the
                // enabled sides run in a fixed order and each adds its solids in turn.
                state.Result = TaggedSolidListFactory.Get();
                state.HalfWidth = width / StateCodes.GetDouble(135724);
                state.Plane = plane;
                // LastPlane starts from PlaneHolder.CachedPlane, and BuildSolids fills it only
                // while it is null. The first sweep that finishes therefore decides the plane
                // passed on, and later sides do not change it.
                state.LastPlane = PlaneHolder.CachedPlane;

                // Each block below runs only when its own check on the settings passes. When none
                // of them passes, no solids are added and the plane handed on stays at
                // PlaneHolder.CachedPlane's value.
                if (SentinelType29.Invoke(state.Clearance2))
                {
                    // This band's right edge sits on the duct's left face at -HalfWidth and
                    // extends outward by the StaticHolder803 amount. With width 0.5 and clearance
                    // 1.0, the band spans -1.25 to -0.25.
                    double left = -state.HalfWidth;
                    state.AddSegment(
                      (SegmentKind)StateCodes.GetConstant(135732),
                      StateCodes.GetDouble(135736),
                      StateCodes.GetDouble(135744),
                      left - StaticHolder803.Invoke(state.Clearance2),
                      left);
                }

                // Mirror of the previous band: it runs from +HalfWidth outward by the
                // SingletonHolder244 amount.
                if (SideClearanceCheck.Invoke(state.Clearance2))
                {
                    double right = state.HalfWidth;
                    state.AddSegment(
                      (SegmentKind)StateCodes.GetConstant(135752),
                      StateCodes.GetDouble(135756),
                      StateCodes.GetDouble(135764),
                      right,
                      right + SingletonHolder244.Invoke(state.Clearance2));
                }

                // The band hangs below the lower face: it spans from that face down by the
                // PeatHolder amount, and its horizontal bounds come from constants.
                if (TypeHolder106.Invoke(state.Clearance2))
                {
                    double bottom = -state.Height / StateCodes.GetDouble(135772);
                    state.AddSegment(
                      (SegmentKind)StateCodes.GetConstant(135780),
                      bottom,
                      bottom - PeatHolder.Invoke(state.Clearance2),
                      StateCodes.GetDouble(135784),
                      StateCodes.GetDouble(135792));
                }

                // The band sits on the upper face: it spans from that face up by the DellHolder
                // amount, and its horizontal bounds come from constants.
                if (InstanceHolder1142.Invoke(state.Clearance2))
                {
                    double top = state.Height / StateCodes.GetDouble(135800);
                    state.AddSegment(
                      (SegmentKind)StateCodes.GetConstant(135808),
                      top + DellHolder.Invoke(state.Clearance2),
                      top,
                      StateCodes.GetDouble(135812),
                      StateCodes.GetDouble(135820));
                }

                // Hands the next segment the end plane of the first sweep that completed; see the
                // note on LastPlane above.
                plane = state.LastPlane;
                return TaggedSolidArrayConverter.Invoke(state.Result);
            }

            /// <summary>
            /// Shared working state for one GetSolids call. AddSegment and BuildSolids read the
            /// sizes and incoming plane from it and write the result list and LastPlane back.
            /// </summary>
            private sealed class RunSegmentState
            {
                public string ParameterText;

                public Plane Plane;

                public RunSegment Owner;

                public ClearanceSettings Clearance2;

                /// <summary>
                /// Written only by BuildSolids, and only while it is still null, so the first
                /// completed sweep fixes it.
                /// </summary>
                public Plane LastPlane;

                public double Height;

                public double HalfWidth;

                public List<(Solid, SegmentKind)> Result;

                /// <summary>
                /// Keeps a single piece of ParameterText after splitting on a separator character;
                /// the piece kept and the separator both come from StateCodes.
                /// </summary>
                internal void SplitParameterText()
                {
                    string text = ParameterText;
                    char[] separators = CharArrayFactory.NewCharArray(StateCodes.GetConstant(150400));
                    separators[StateCodes.GetConstant(150404)] = (char)StateCodes.GetConstant(150408);
                    ParameterText = ConstantHolder061.Invoke(text, separators)[StateCodes.GetConstant(150412)];
                }

                /// <summary>
                /// Sweeps one rectangular profile along the run's curve chain. Straight curves join
                /// the current path, and an arc either joins it or splits it into separate sweeps.
                /// Each finished path becomes one solid, so the count returned can be more than
                /// one.
                /// </summary>
                internal Solid[] BuildSolids(ViewFilterSpec loop)
                {
                    LoopState loopState;
                    loopState.Loop = loop;
                    List<Solid> solids = InstanceHolderOne4.Get();
                    List<(List<Curve>, List<CurveLoop>)> groups = LocaleSettings.Get();
                    List<Curve> curves = TypeHolder019.Get();
                    Plane plane = Plane;
                    // The first profile is placed on the incoming plane; after a split, a fresh
                    // profile is placed on the plane reached at that point.
                    List<CurveLoop> profiles = RunSegment.BuildProfileLoops(plane, ref loopState);
                    // The curves come from the segment's chain, so a chain reversed in GetSolids
                    // is walked in its reversed order.
                    IEnumerator<Curve> enumerator = SingletonHolder25.Invoke(InstanceBox.Get(Owner));
                    try
                    {
                        while (EnumeratorHelper.MoveNextObject(enumerator))
                        {
                            Curve curve = Gorge2.Invoke(enumerator);
                            // Non-arc curves always join the current path, and the plane moves to
                            // a point on the curve while keeping its two in-plane directions, so
                            // the profile stays aligned as the path advances.
                            Arc arc = ArcCast.AsArc(curve);
                            if (arc == null)
                            {
                                InstanceHolder0697.Invoke(curves, curve);
                                plane = SelfHolder0124.Get(
                                  SentinelHolder007.Invoke(
                                    curve,
                                    StateCodes.GetDouble(150416),
                                    StateCodes.GetConstant(150424) != 0),
                                  PooledBeacon.Invoke(plane),
                                  StaticHolder783.Invoke(plane));
                            }
                            else
                            {
                                // For an arc, the plane is carried around the bend by a rotation
                                // about the arc, and two profile corners are tested against the
                                // arc's axis line to decide whether the sweep can follow the bend.
                                XYZ arcPoint = SentinelHolder007.Invoke(
                                  arc,
                                  StateCodes.GetDouble(150428),
                                  StateCodes.GetConstant(150436) != 0);
                                Plane arcPlane = Sentinel025.Get(InstanceHolderThree9.Invoke(arc), arcPoint);
                                XYZ[] loopPoints = loopState.Loop.PointFromUV(plane);
                                XYZ firstProjected = ConnectorFilters.ProjectOntoPlane(
                                  arcPlane,
                                  loopPoints[StateCodes.GetConstant(150440)]);
                                XYZ secondProjected = ConnectorFilters.ProjectOntoPlane(
                                  arcPlane,
                                  loopPoints[StateCodes.GetConstant(150444)]);
                                XYZ direction = XYZNormalizer.Invoke(
                                  KelpSink.Invoke(
                                    CurveEvaluator.Invoke(
                                      arc,
                                      StateCodes.GetDouble(150448),
                                      StateCodes.GetConstant(150456) != 0)));
                                Line axis = IndigoHolder2.Get(
                                  SingletonHolderFifth.Invoke(arc),
                                  GeoCoder.Get(direction));
                                // The rotation angle is the ratio of two arc measures; the moved
                                // plane's origin is a point on the arc, and its two directions are
                                // the old ones rotated.
                                double angle = Holder050.Invoke(arc) / InstanceHolder07111.Invoke(arc);
                                Transform rotation = SingletonHolder0714.Get(InstanceHolderThree9.Invoke(arc), angle);
                                plane = SelfHolder0124.Get(
                                  SentinelHolder007.Invoke(
                                    arc,
                                    StateCodes.GetDouble(150460),
                                    StateCodes.GetConstant(150468) != 0),
                                  SelfHolder0162.Invoke(rotation, PooledBeacon.Invoke(plane)),
                                  SelfHolder0162.Invoke(rotation, StaticHolder783.Invoke(plane)));
                                // When either projected corner gives a value below its threshold
                                // against the axis, the arc is left out of every sweep. The path
                                // so far is closed off, and a new path starts on the rotated plane
                                // with a new profile.
                                if (Sentinel034.Invoke(SingletonHolder0463.Invoke(axis, secondProjected)) < StateCodes.GetDouble(150472) ||
                                    Sentinel034.Invoke(SingletonHolder0463.Invoke(axis, firstProjected)) < StateCodes.GetDouble(150480))
                                {
                                    // A split right at the start, or two splits in a row, leaves
                                    // an empty path, and an empty path is not stored.
                                    if (curves.Any())
                                    {
                                        Anchor.Invoke(groups, (curves, profiles));
                                    }

                                    // The path list and profiles are replaced rather than cleared,
                                    // because the closed group still refers to the old lists.
                                    curves = TypeHolder019.Get();
                                    profiles = RunSegment.BuildProfileLoops(plane, ref loopState);
                                }
                                else
                                {
                                    InstanceHolder0697.Invoke(curves, curve);
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (enumerator != null)
                        {
                            DisposeHelper.DisposeObject(enumerator);
                        }
                    }

                    // Stores the last open path; if every curve caused a split, no group is stored
                    // from here.
                    if (curves.Any())
                    {
                        Anchor.Invoke(groups, (curves, profiles));
                    }

                    // Each stored path is swept with its own profile loops. The options from the
                    // two clearance settings are passed to every sweep, and each sweep adds one
                    // solid to the list.
                    List<(List<Curve>, List<CurveLoop>)>.Enumerator groupEnumerator = InstanceHolderOne3.Invoke(groups);
                    try
                    {
                        while (Flag.Get(ref groupEnumerator))
                        {
                            (List<Curve> pathCurves, List<CurveLoop> pathProfiles) = InstanceHolderTwo3.Get(ref groupEnumerator);
                            ScoreSentinel.Invoke(
                              solids,
                              FrontierTag.Get(
                                StateHolder89.Get(pathCurves),
                                StateCodes.GetConstant(150488),
                                StateCodes.GetDouble(150492),
                                pathProfiles,
                                HolderKappa.Get(
                                  SlotHolder118.Invoke(Clearance2),
                                  SelfInstanceHolder109.Invoke(Clearance2))));
                        }
                    }
                    finally
                    {
                        groupEnumerator.Dispose();
                    }

                    // Only the first completed BuildSolids call in a GetSolids call sets
                    // LastPlane; it stores the plane reached at the end of the chain.
                    if (LastPlane == null)
                    {
                        LastPlane = plane;
                    }

                    return TokenG.Invoke(solids);
                }

                /// <summary>
                /// Adds the solids for one clearance band, tagged with its kind. The NaN defaults
                /// mark omitted bounds, although every call in GetSolids passes all four.
                /// </summary>
                internal void AddSegment(
                  SegmentKind kind,
                  double top = double.NaN,
                  double bottom = double.NaN,
                  double left = double.NaN,
                  double right = double.NaN)
                {
                    TaggedSolidContext context = new TaggedSolidContext();
                    context.Kind = kind;
                    // An omitted top falls back to the DellHolder clearance above the height-based
                    // face; an omitted bottom falls back to the PeatHolder clearance below the
                    // lower face, or a constant when that side is off.
                    top = !SharedHolder059.Get(top)
                      ? top
                      : Height / StateCodes.GetDouble(150500) + DellHolder.Invoke(Clearance2);
                    bottom = !SharedHolder059.Get(bottom)
                      ? bottom
                      : -(Height / StateCodes.GetDouble(150508)) +
                        (TypeHolder106.Invoke(Clearance2)
                          ? -PeatHolder.Invoke(Clearance2)
                          : StateCodes.GetDouble(150516));
                    left = !SharedHolder059.Get(left) ? left : -HalfWidth;
                    right = !SharedHolder059.Get(right) ? right : HalfWidth;
                    // A failed sweep for one band is logged and that band is dropped, so the other
                    // sides still produce their solids.
                    try
                    {
                        TaggedSolidRangeAdder.Invoke(
                          Result,
                          BuildSolids(ClearanceSegment.BuildRectangleLoop(top, bottom, left, right))
                            .Select<Solid, (Solid, SegmentKind)>(context.Tag));
                    }
                    catch (Exception e)
                    {
                        // The warning records the band's kind and its four resolved bounds; the
                        // exception itself is logged as a second warning.
                        Logger logger = LogManager.Get();
                        string format = ResourceStrings.GetString(420808);
                        object[] args = ObjectArrayFactory.CreateObjectArray(StateCodes.GetConstant(150524));
                        args[StateCodes.GetConstant(150528)] = context.Kind;
                        args[StateCodes.GetConstant(150532)] = top;
                        args[StateCodes.GetConstant(150536)] = bottom;
                        args[StateCodes.GetConstant(150540)] = left;
                        args[StateCodes.GetConstant(150544)] = right;
                        logger.LogWarn(GridColumnValueFactory.Get(format, args));
                        LogManager.Get().LogWarn(e);
                    }
                }
            }

            /// <summary>
            /// Holds one kind so that a method group can tag every solid of a band with it inside
            /// Select.
            /// </summary>
            private sealed class TaggedSolidContext
            {
                public SegmentKind Kind;

                internal (Solid, SegmentKind) Tag(Solid solid)
                {
                    return (solid, Kind);
                }
            }

            private struct LoopState
            {
                public ViewFilterSpec Loop;
            }
        }

        internal sealed partial class FittingSegment : ClearanceSegment
        {
            /// <summary>
            /// Id of the path element before this fitting, or InvalidElementId when the fitting
            /// starts the path.
            /// </summary>
            internal readonly ElementId previousInRun;

            /// <summary>
            /// Id of the path element after this fitting, or InvalidElementId when the fitting ends
            /// the path.
            /// </summary>
            internal readonly ElementId nextInRun;

            internal readonly Connector startConnector;

            internal readonly Connector endConnector;

            /// <summary>
            /// Decides which of the fitting's first two connectors is its start by checking which
            /// one is connected to a neighbouring path element. The neighbour's id comes from
            /// StaticHolder1274 first and then from LayerDefaults.
            /// </summary>
            internal FittingSegment(FamilyInstance instance, ElementId previous, ElementId next)
            {
                previousInRun = previous;
                nextInRun = next;
                // Only two connectors are read; a fitting with fewer than two throws here, and any
                // further connectors are ignored.
                Connector[] connectors = ClearanceHelper.GetConnectors(instance).ToArray();
                Connector first = connectors[StateCodes.GetConstant(136000)];
                Connector second = connectors[StateCodes.GetConstant(136004)];

                // When the first id is valid, the connector attached to that element becomes the
                // start. If the first connector matches, the order stays as listed; if the second
                // matches, the two are swapped.
                if (ConnectorFilters.IsValidId(StaticHolder1274.Get(this)))
                {
                    Element firstConnected = ConnectorFilters.GetConnectedElement(first);
                    ElementId firstId = firstConnected == null ? null : ConstantHolder632.Get(firstConnected);
                    if (InstanceHolder1039.Get(firstId, StaticHolder1274.Get(this)))
                    {
                        startConnector = first;
                        endConnector = second;
                        return;
                    }

                    Element secondConnected = ConnectorFilters.GetConnectedElement(second);
                    ElementId secondId = secondConnected == null ? null : ConstantHolder632.Get(secondConnected);
                    if (InstanceHolder1039.Get(secondId, StaticHolder1274.Get(this)))
                    {
                        startConnector = second;
                        endConnector = first;
                        return;
                    }

                    // The neighbour id is valid, but neither connector is attached to it.
                    throw new InvalidOperationException();
                }

                // Fallback check with the roles reversed: the connector attached to this element
                // becomes the end and the other one the start.
                if (ConnectorFilters.IsValidId(LayerDefaults.Get(this)))
                {
                    Element firstConnected = ConnectorFilters.GetConnectedElement(first);
                    ElementId firstId = firstConnected == null ? null : ConstantHolder632.Get(firstConnected);
                    if (InstanceHolder1039.Get(firstId, LayerDefaults.Get(this)))
                    {
                        startConnector = second;
                        endConnector = first;
                        return;
                    }

                    Element secondConnected = ConnectorFilters.GetConnectedElement(second);
                    ElementId secondId = secondConnected == null ? null : ConstantHolder632.Get(secondConnected);
                    if (InstanceHolder1039.Get(secondId, LayerDefaults.Get(this)))
                    {
                        startConnector = first;
                        endConnector = second;
                        return;
                    }

                    throw new InvalidOperationException();
                }

                // Neither id is valid, so the direction through the fitting cannot be set; a
                // fitting with no neighbours on either side fails here.
                throw new InvalidOperationException();
            }

            private ElementId PreviousInRun => previousInRun;

            private ElementId NextInRun => nextInRun;

            private Connector StartConnector => startConnector;

            private Connector EndConnector => endConnector;

            /// <summary>
            /// Lofts each enabled clearance band from a profile at one connector to a profile at
            /// the other, and hands the next segment the plane at the far connector.
            /// </summary>
            internal override (Solid, SegmentKind)[] GetSolids(
              ClearanceSettings clearance,
              ref Plane plane)
            {
                FittingState state = default;
                state.Clearance3 = clearance;
                state.StartParam = ConnectorFilters.GetWidth(Anchor2.Get(this));
                state.EndParam = ConnectorFilters.GetHeight(Anchor2.Get(this));
                state.OtherStartParam = ConnectorFilters.GetWidth(Prism.Get(this));
                state.OtherEndParam = ConnectorFilters.GetHeight(Prism.Get(this));
                // The incoming plane is used as-is unless the check below finds its distance to
                // the connector point is not almost equal to a constant; in that case its origin
                // moves to that point and its axes are kept.
                state.StartPlane = plane;

                UV projected = default;
                double distance = default;
                // StateHolder552 writes the UV coordinates and the distance of the connector point
                // relative to the plane through the two ref arguments.
                StateHolder552.Invoke(
                  state.StartPlane,
                  Juniper2.Invoke(Anchor2.Get(this)),
                  ref projected,
                  ref distance);
                double expected = StateCodes.GetDouble(135856);
                double? tolerance = default;
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                // A nullable tolerance reset before the call leaves the tolerance choice to
                // DoubleTolerance.
                if (!DoubleTolerance.IsAlmostEqual(distance, expected, tolerance))
                {
                    state.StartPlane = SelfHolder0124.Get(
                      Juniper2.Invoke(Anchor2.Get(this)),
                      PooledBeacon.Invoke(state.StartPlane),
                      StaticHolder783.Invoke(state.StartPlane));
                }

                // The far plane reuses the start plane's axes at the other connector's point, so a
                // bend in the fitting is bridged by a loft between parallel profiles.
                state.OtherEndPlane = SelfHolder0124.Get(
                  Juniper2.Invoke(Prism.Get(this)),
                  PooledBeacon.Invoke(state.StartPlane),
                  StaticHolder783.Invoke(state.StartPlane));

                List<(Solid, SegmentKind)> result = TaggedSolidListFactory.Get();
                // Each block runs only when its own check on the settings passes. The kind used to
                // build the solid and the kind used to tag it are separate constants, so the tag
                // can differ from the profile that was built.
                if (SentinelType29.Invoke(state.Clearance3))
                {
                    TaggedSolidAdder.Invoke(
                      result,
                      (BuildSolid((SegmentKind)StateCodes.GetConstant(135864), ref state),
                       (SegmentKind)StateCodes.GetConstant(135868)));
                }

                if (SideClearanceCheck.Invoke(state.Clearance3))
                {
                    TaggedSolidAdder.Invoke(
                      result,
                      (BuildSolid((SegmentKind)StateCodes.GetConstant(135872), ref state),
                       (SegmentKind)StateCodes.GetConstant(135876)));
                }

                if (TypeHolder106.Invoke(state.Clearance3))
                {
                    TaggedSolidAdder.Invoke(
                      result,
                      (BuildSolid((SegmentKind)StateCodes.GetConstant(135880), ref state),
                       (SegmentKind)StateCodes.GetConstant(135884)));
                }

                if (InstanceHolder1142.Invoke(state.Clearance3))
                {
                    TaggedSolidAdder.Invoke(
                      result,
                      (BuildSolid((SegmentKind)StateCodes.GetConstant(135888), ref state),
                       (SegmentKind)StateCodes.GetConstant(135892)));
                }

                // The next segment starts on this fitting's far plane.
                plane = state.OtherEndPlane;
                return TaggedSolidArrayConverter.Invoke(result);
            }

            internal override XYZ StartPoint()
            {
                return GeoCoder.Get(
                  InstanceHolder30.Invoke(
                    InstanceHolder0173.Invoke(Anchor2.Get(this))));
            }

            internal override XYZ EndPoint()
            {
                return Juniper2.Invoke(Prism.Get(this));
            }

            /// <summary>
            /// The two profiles may differ in size, since each takes the width and height of its
            /// own connector, so the loft tapers when the connectors differ.
            /// </summary>
            private static Solid BuildSolid(SegmentKind kind, ref FittingState state)
            {
                TaggedSolidState tagged;
                tagged.Kind = kind;
                // The start profile uses the first connector's width and height and is placed on
                // the start plane.
                ViewFilterSpec startProfile = BuildProfile(state.StartParam, state.EndParam, ref state, ref tagged);
                CurveLoop startLoop = ToCurveLoop(state.StartPlane, startProfile);
                ViewFilterSpec endProfile = BuildProfile(state.OtherStartParam, state.OtherEndParam, ref state, ref tagged);
                CurveLoop endLoop = ToCurveLoop(state.OtherEndPlane, endProfile);
                // Null is passed as the third argument, and the options come from the two
                // clearance settings, as for runs.
                return SingletonHolderSeven2.Get(
                  startLoop,
                  endLoop,
                  null,
                  HolderKappa.Get(
                    SlotHolder118.Invoke(state.Clearance3),
                    SelfInstanceHolder109.Invoke(state.Clearance3)));
            }

            /// <summary>
            /// Computes the band's rectangle relative to a connector's cross-section, from the kind
            /// and the clearance amounts. Only the four SegmentKind values are accepted.
            /// </summary>
            private static ViewFilterSpec BuildProfile(
              double width,
              double height,
              ref FittingState state,
              ref TaggedSolidState tagged)
            {
                double top, bottom, left, right;
                // The switch relies on the fixed enum values 0 to 3; any other value throws.
                switch (tagged.Kind)
                {
                    // Example for Top: with height 0.4, width 0.6, DellHolder clearance 1.0 and a
                    // divisor of 2, bottom is 0.2, top is 1.2, and left and right are -0.3 and
                    // 0.3.
                    case SegmentKind.Top:
                        bottom = height / StateCodes.GetDouble(135896);
                        top = bottom + DellHolder.Invoke(state.Clearance3);
                        right = width / StateCodes.GetDouble(135904);
                        left = -right;
                        break;
                    // The band starts at the right face and extends outward by the
                    // SingletonHolder244 amount; vertically it covers the full height plus both
                    // vertical clearances.
                    case SegmentKind.Right:
                        left = width / StateCodes.GetDouble(135912);
                        right = left + SingletonHolder244.Invoke(state.Clearance3);
                        top = height / StateCodes.GetDouble(135920) + DellHolder.Invoke(state.Clearance3);
                        bottom = -(height / StateCodes.GetDouble(135928)) - PeatHolder.Invoke(state.Clearance3);
                        break;
                    case SegmentKind.Bottom:
                        right = -width / StateCodes.GetDouble(135936);
                        left = right - StaticHolder803.Invoke(state.Clearance3);
                        top = height / StateCodes.GetDouble(135944) + DellHolder.Invoke(state.Clearance3);
                        bottom = -(height / StateCodes.GetDouble(135952)) - PeatHolder.Invoke(state.Clearance3);
                        break;
                    case SegmentKind.Left:
                        top = -height / StateCodes.GetDouble(135960);
                        bottom = top - PeatHolder.Invoke(state.Clearance3);
                        right = width / StateCodes.GetDouble(135968);
                        left = -right;
                        break;
                    // A kind outside the enum ends the whole GetSolids call, with a message taken
                    // from ResourceStrings.
                    default:
                        throw Holder0813.Get(ResourceStrings.GetString(415057));
                }

                return BuildRectangleLoop(top, bottom, left, right);
            }

            /// <summary>
            /// A value type passed by ref, so BuildSolid sees the planes that GetSolids has already
            /// adjusted.
            /// </summary>
            private struct FittingState
            {
                public double StartParam;

                public double EndParam;

                public Plane StartPlane;

                public double OtherStartParam;

                public double OtherEndParam;

                public Plane OtherEndPlane;

                public ClearanceSettings Clearance3;
            }

            private struct TaggedSolidState
            {
                public SegmentKind Kind;
            }
        }

        /// <summary>
        /// Holds a lazily settable selector delegate and a shared instance; ConnectorId returns the
        /// number InstanceHolder0195 gives for a connector.
        /// </summary>
        internal sealed class ConnectorComparerCache
        {
            public static Func<Connector, int> ConnectorIdSelector;

            public static readonly ConnectorComparerCache Instance = SharedSingletonHolder.Get();

            internal int ConnectorId(Connector connector)
            {
                return InstanceHolder0195.Invoke(connector);
            }
        }

        /// <summary>
        /// Matches a connector by the id of the element it is attached to; a connector with no
        /// attached element is compared using a null id.
        /// </summary>
        private sealed class ElementMatcher
        {
            public Element Element;

            internal bool MatchesElement(Connector connector)
            {
                Element connected = ConnectorFilters.GetConnectedElement(connector);
                ElementId connectedId = connected == null ? null : ConstantHolder632.Get(connected);
                return Weaver.Get(connectedId, ConstantHolder632.Invoke(Element));
            }
        }

        private sealed partial class SolidIterator : IEnumerable<Solid>, IEnumerator<Solid>
        {
            /// <summary>
            /// Hand-written lazy iterator; a state value from StateCodes decides whether
            /// GetEnumerator can reuse this object.
            /// </summary>
            private int state;

            private Solid current;

            private int initialThreadId;

            public ClearanceSolidBuilder Owner;

            private Plane plane;

            private ClearanceSegment[] segments;

            private int segmentIndex;

            private (Solid, SegmentKind)[] taggedSolids;

            private int solidIndex;

            /// <summary>
            /// Records the creating thread id so that GetEnumerator can hand this object out only
            /// to a single caller on that thread.
            /// </summary>
            public SolidIterator(int state)
            {
                this.state = state;
                initialThreadId = ThreadIds.GetZero();
            }

            /// <summary>
            /// Resets the planes and arrays to shared holder values and sets a terminal state;
            /// started is not cleared, so MoveNext after Dispose does not begin again.
            /// </summary>
            void IDisposable.Dispose()
            {
                plane = PlaneHolder.CachedPlane;
                segments = NoOpHolder.Value;
                taggedSolids = EmptyInitializer.Value;
                state = StateCodes.GetConstant(136008);
            }

            Solid IEnumerator<Solid>.Current => current;

            private bool started;

            /// <summary>
            /// Asks each segment in turn for its solids, handing it the plane the previous segment
            /// ended on; the first segment starts on the plane across its own start point.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                // Runs once. If the path has no segments, MoveNext returns false on its first
                // call.
                if (!started)
                {
                    started = true;
                    segments = Owner.Segments;
                    segmentIndex = 0;
                    if (segments != null && segments.Length > 0)
                    {
                        XYZ start = segments[0].StartPoint();
                        plane = Plane.CreateByNormalAndOrigin((segments[0].EndPoint() - start).Normalize(), start);
                    }
                }

                // Loops until a segment yields at least one solid, so a segment with every side
                // switched off or every sweep failed is skipped instead of ending the enumeration.
                while (taggedSolids == null || solidIndex >= taggedSolids.Length)
                {
                    if (segments == null || segmentIndex >= segments.Length)
                    {
                        current = null;
                        return false;
                    }

                    // The shared plane is passed by ref: each segment starts from where the
                    // previous one ended and overwrites it with its own end plane.
                    taggedSolids = segments[segmentIndex++].GetSolids(Owner.Clearance, ref plane);
                    solidIndex = 0;
                }

                // The side tag is dropped; callers see only the solids, in segment order and then
                // band order.
                current = taggedSolids[solidIndex++].Item1;
                return true;
            }

            /// <summary>
            /// Reset is not supported; call GetSolids again to enumerate afresh.
            /// </summary>
            void IEnumerator.Reset()
            {
                throw ExceptionFactory.CreateNotSupported();
            }

            object IEnumerator.Current => current;

            /// <summary>
            /// The first request on the creating thread, in the expected state, gets this object.
            /// Any later or cross-thread request gets a fresh iterator over the same owner, so each
            /// enumeration rebuilds the geometry.
            /// </summary>
            IEnumerator<Solid> IEnumerable<Solid>.GetEnumerator()
            {
                if (state == StateCodes.GetConstant(136056) &&
                    initialThreadId == ThreadIds.GetZero())
                {
                    state = StateCodes.GetConstant(136060);
                    return this;
                }

                return new SolidIterator(StateCodes.GetConstant(136064)) { Owner = Owner };
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<Solid>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// BuildProfile switches on these exact values, so renumbering or adding members changes
        /// which rectangle each kind gets.
        /// </summary>
        internal enum SegmentKind
        {
            Top = 0,
            Right = 1,
            Bottom = 2,
            Left = 3,
        }

        /// <summary>
        /// Mutable struct passed by ref to FlushRun so that it works on the constructor's own
        /// lists, not on a copy.
        /// </summary>
        private struct ElementGroup
        {
            public List<Element> Elements2;

            public List<ClearanceSegment> Segments2;
        }
    }
}
