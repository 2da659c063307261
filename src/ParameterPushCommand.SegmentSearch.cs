/*
 * Nested helpers of the parameter push command that build a chain of push nodes along element
 * lines and write run-data parameter values onto them. ConnectorSearchContext.TryRoute resamples
 * the lines, takes the source element from the first line, projects it onto the graph and attaches
 * a root PushEntry with its PushSource. PushOperation.CollectSegments then hangs one entry and one
 * source per remaining line off the previous source, threading a shared id counter by reference.
 * After each source is created, ApplyToRunData runs a ParameterSetter over every RunData item, so
 * values reach the owner's parametersByName or parametersByAlias collections. The small filter
 * classes carry the captured fields that back predicate delegates.
 */
using alleBex.Electrical.Revit.ParameterPush;
namespace alleBex
{
    internal sealed partial class ParameterPushCommand : CommandBase2
    {
        /// <summary>
        /// Auto layout lets the runtime reorder these fields, so none of these structs has a fixed
        /// memory layout to rely on.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct TraversalState
        {
            public WireSegment Current;
            public bool IsComplete;
            public System.Collections.Generic.HashSet<WireSegment> Visited;
            public System.Collections.Generic.Queue<ItemType> Pending;
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct LineBuckets
        {
            public System.Collections.Generic.List<ParameterPushResult> Forward;
            public System.Collections.Generic.List<ParameterPushResult> Reverse;
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct ConduitRunHolder
        {
            public int Count;
            public bool Flag;
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct LineSetHolder
        {
            public LineGeometry Lines;
        }

        /// <summary>
        /// Holds the element that a BuildIntersection call is computed against, so Element must be
        /// assigned before the method is used as a delegate.
        /// </summary>
        private sealed class IntersectionBuilder
        {
            public ElementInfo Element;

            public IntersectionBuilder()
            {
            }

            internal System.ValueTuple<PushEntry, Autodesk.Revit.DB.IntersectionResult> BuildIntersection(PushEntry entry)
            {
                // Pairs the incoming entry with the value TupleFactory builds from the entry's id
                // and an intersection between the element's reference and a direction taken from
                // one of the entry's points.
                return new System.ValueTuple<PushEntry, Autodesk.Revit.DB.IntersectionResult>(entry, TupleFactory.Invoke(ElementIdGetter.Invoke(entry), ConnectorFilters.Intersect(ElementIdHelper.Invoke(this.Element), LineDirectionGetter.Invoke(entry.GetPoint(StateCodes.GetInt32(131584))))));
            }
        }

        private sealed class SegmentMatchFilter
        {
            public ElementInfo Element;

            public SegmentMatchFilter()
            {
            }

            /// <summary>
            /// True when the key half of the pair resolves to an element that EquivalenceBridge
            /// judges equivalent to Element; the line half is ignored.
            /// </summary>
            internal bool MatchesSegment(System.ValueTuple<ElementKey, Autodesk.Revit.DB.Line> item)
            {
                return EquivalenceBridge.AreEquivalent(ConnectorResolver.Invoke(item.Item1), Element);
            }
        }

        /// <summary>
        /// Graph, ProjectionPlane and Context must be set before TryRoute runs; TryRoute then
        /// overwrites Source, Element, Origin and ProjectedPoint.
        /// </summary>
        private sealed class ConnectorSearchContext
        {
            public ElementInfo Element;

            public ElementInfo Source;

            public Autodesk.Revit.DB.XYZ Origin;

            public CurveBase Graph;

            public Autodesk.Revit.DB.XYZ ProjectedPoint;

            public Autodesk.Revit.DB.Plane ProjectionPlane;

            public ParameterPushCommand.PushOperation Context;

            public ConnectorSearchContext()
            {
            }

            internal bool MatchesSourceParameter(ParameterPushRunData runData)
            {
                // Compares the run data's source parameter name with the name NameComparer derives
                // from Element, which TryRoute sets to the first line's element.
                return StringEquality.Call(ParameterNameGetter.Invoke(ParameterGetter.Invoke(runData)), NameComparer.Invoke(Element));
            }

            internal bool MatchesTargetParameter(ParameterPushRunData runData)
            {
                // Same test as MatchesSourceParameter, but against the run data's target
                // parameter.
                return StringEquality.Call(ParameterNameGetter.Invoke(TargetParameterGetter.Invoke(runData)), NameComparer.Invoke(Element));
            }

            internal bool TryRoute(System.Collections.Generic.IReadOnlyList<ElementLine> lines, ref ParameterPushCommand.LineSetHolder lineSet)
            {
                // Routing uses the resampled list, while the source element below is read from the
                // first line of the unresampled input.
                System.Collections.Generic.IReadOnlyList<ElementLine> items = lineSet.Lines.Resample(lines, StateCodes.GetDouble(131588));
                Autodesk.Revit.DB.Line segment;
                ElementInfo source;
                // Enumerable.First throws InvalidOperationException when lines is empty, so
                // callers must pass at least one line.
                DeconstructHelper.Invoke(System.Linq.Enumerable.First(lines)).Deconstruct(out segment, out source);
                this.Source = source;
                this.Element = this.Source;
                this.Origin = ElementGetter.Invoke(this.Graph);
                this.ProjectedPoint = ConnectorFilters.ProjectOnto(this.ProjectionPlane, ElementIdHelper.Invoke(this.Element));
                Autodesk.Revit.DB.XYZ direction;
                // Origin goes in by ref and may come back changed; direction comes out and becomes
                // the offset for every source line built below.
                Autodesk.Revit.DB.Line line = this.Context.ProjectOntoLine(ConnectorGetter.Invoke(System.Linq.Enumerable.First(items)), this.Graph, ref this.Origin, this.ProjectedPoint, out direction);
                // depth keeps the count from before the increment, and the root entry and every
                // collected entry share that depth.
                int depth = this.Context.processedCount;
                this.Context.processedCount = depth + StateCodes.GetInt32(131596);
                // firstId goes to the root entry; nextId is advanced past it and later passed by
                // ref to CollectSegments, so ids keep rising along the chain.
                int nextId = StateCodes.GetInt32(131600);
                int firstId = nextId;
                nextId = firstId + StateCodes.GetInt32(131604);
                PushEntry id = new PushEntry(depth, firstId, line, RouteDirection.Default);
                NodeRegistry.Invoke(id, this.Graph);
                // If the graph refuses the root entry, processedCount is adjusted back and the
                // method returns at once, so no source, run-data write or collected segment is
                // produced.
                if (!this.Graph.TryConnect(id, StateCodes.GetDouble(131608), StateCodes.GetInt32(131616) != 0))
                {
                    this.Context.processedCount -= StateCodes.GetInt32(131620);
                    return StateCodes.GetInt32(131624) != 0;
                }
                // The source line runs from one endpoint of the routed line to a point built from
                // an endpoint plus direction scaled by a constant.
                Autodesk.Revit.DB.Line item2 = LineFactory.Call(EndpointMath.Invoke(line, StateCodes.GetInt32(131628)), PointFactory.Call(EndpointMath.Invoke(line, StateCodes.GetInt32(131632)), VectorFactory.Call(StateCodes.GetDouble(131636), direction)));
                // The source takes its id from the entry's segment id, and the entry and source
                // then go to NodeRegistry and LinkRegistry in the same order CollectSegments uses.
                PushSource bti = new PushSource(SegmentIdProvider.Invoke(id), StateCodes.GetInt32(131644), item2, this.Element);
                NodeRegistry.Invoke(bti, id);
                PushSource item3 = bti;
                LinkRegistry.Invoke(id, item3);
                // Run-data values are applied to the root source before the remaining lines are
                // collected.
                this.Context.ApplyToRunData(item3, this.Element);
                // The root source is passed as previous, so it becomes the first item of the
                // returned list and the parent of the first collected entry.
                System.Collections.Generic.List<PushSource> ip = this.Context.CollectSegments(items, direction, depth, ref nextId, item3);
                this.Context.PushParameters(ip, this.Graph);
                return StateCodes.GetInt32(131648) != 0;
            }
        }

        private sealed class ParameterMatchFilter
        {
            public PushSource Segment;

            public ParameterMatchFilter()
            {
            }

            internal bool MatchesSourceValue(ParameterPushRunData runData)
            {
                // Matches when the run data's source parameter value equals the name derived from
                // the segment's parameter definition.
                return StringEquality.Call(ParameterGetter.Invoke(runData), NameComparer.Invoke(ParameterDefinitionGetter.Invoke(this.Segment)));
            }

            internal bool MatchesTargetValue(ParameterPushRunData runData)
            {
                return StringEquality.Call(TargetParameterGetter.Invoke(runData), NameComparer.Invoke(ParameterDefinitionGetter.Invoke(this.Segment)));
            }
        }

        private sealed class ParameterSetter
        {
            public ElementInfo Element;

            public CurveBase Graph;

            public ParameterPushCommand.PushOperation Owner;

            public ParameterSetter()
            {
            }

            /// <summary>
            /// The source-parameter branch wins: when both names match, the return means only
            /// parametersByName is updated.
            /// </summary>
            internal void SetParameterValue(ParameterPushRunData runData)
            {
                if (TextUtilities.AreEqual(ParameterGetter.Invoke(runData), NameComparer.Invoke(this.Element)))
                {
                    // The run data's value and the graph go to the owner's parametersByName
                    // collection, and the change is then recorded on a value taken from the graph.
                    ProtectedSentinelTwo.Invoke(this.Owner.parametersByName, ParameterValueProvider.Invoke(runData), this.Graph);
                    ChangeRecorder.Invoke(InstanceHolderTwo9.Invoke(this.Graph), ParameterValueProvider.Invoke(runData));
                    return;
                }
                if (TextUtilities.AreEqual(TargetParameterGetter.Invoke(runData), NameComparer.Invoke(this.Element)))
                {
                    ProtectedSentinelTwo.Invoke(this.Owner.parametersByAlias, ParameterValueProvider.Invoke(runData), this.Graph);
                    ChangeRecorder.Invoke(SingletonHolderE2.Invoke(this.Graph), ParameterValueProvider.Invoke(runData));
                }
            }
        }

        /// <summary>
        /// AddError and AddWarning append to Errors and Warnings through MessageCollector, so those
        /// lists must be assigned before either method is called.
        /// </summary>
        private sealed class MessageSinks
        {
            public System.Collections.Generic.List<string> Errors;
            public System.Collections.Generic.List<string> Warnings;
            public System.Action<string> ErrorSink;
            public System.Action<string> WarningSink;

            public MessageSinks()
            {
            }

            internal void AddError(string message)
            {
                MessageCollector.Invoke(this.Errors, message);
            }

            internal void AddWarning(string message)
            {
                MessageCollector.Invoke(this.Warnings, message);
            }
        }

        private sealed partial class PushOperation
        {
            /// <summary>
            /// Returns previous followed by one new source per line after the skipped prefix. For
            /// example, with nextId at 5 and a step of s, three lines take ids 5, 5+s and 5+2s and
            /// leave nextId at 5+3s for the caller.
            /// </summary>
            internal System.Collections.Generic.List<PushSource> CollectSegments(System.Collections.Generic.IReadOnlyList<ElementLine> lines, Autodesk.Revit.DB.XYZ offset, int depth, ref int nextId, PushSource previous)
            {
                System.Collections.Generic.List<PushSource> list = SettingsCatalogD.Call();
                ProtectedInstanceHolderTwo.Invoke(list, previous);
                System.Collections.Generic.List<PushSource> result = list;
                // The number of leading lines skipped comes from a state code and is not a
                // literal.
                System.Collections.Generic.IEnumerator<ElementLine> enumerator = EnumeratorProvider.Invoke(System.Linq.Enumerable.Skip(lines, StateCodes.GetInt32(131556)));
                try
                {
                    while (EnumeratorHelper.Invoke(enumerator))
                    {
                        Autodesk.Revit.DB.Line current;
                        ElementKey key;
                        EnumeratorCurrentAccessor.Invoke(enumerator).Deconstruct(out current, out key);
                        Autodesk.Revit.DB.Line line = current;
                        ElementInfo item = ConnectorResolver.Invoke(key);
                        int level = depth;
                        int id = nextId;
                        // nextId is advanced before it is used again, so no two entries built in
                        // this loop share an id.
                        nextId = id + StateCodes.GetInt32(131560);
                        PushEntry item2 = new PushEntry(level, id, line, RouteDirection.Default);
                        // Each new entry is tied to the source created for the line before it,
                        // which gives a linked chain rather than a fan from one parent.
                        NodeRegistry.Invoke(item2, previous);
                        PushEntry item3 = item2;
                        LinkRegistry.Invoke(previous, item3);
                        // The source line is built like the root's in TryRoute: an endpoint to a
                        // point derived from an endpoint plus offset scaled by a constant.
                        Autodesk.Revit.DB.Line line2 = LineFactory.Call(EndpointMath.Invoke(line, StateCodes.GetInt32(131564)), PointFactory.Call(EndpointMath.Invoke(line, StateCodes.GetInt32(131568)), VectorFactory.Call(StateCodes.GetDouble(131572), offset)));
                        PushSource item4 = new PushSource(SegmentIdProvider.Invoke(item3), StateCodes.GetInt32(131580), line2, item);
                        NodeRegistry.Invoke(item4, item3);
                        PushSource item5 = item4;
                        // Here run data is applied before the entry-to-source link is registered,
                        // the reverse of the order in TryRoute.
                        this.ApplyToRunData(item5, item);
                        LinkRegistry.Invoke(item3, item5);
                        ProtectedInstanceHolderTwo.Invoke(result, item5);
                        // Moving previous forward makes the next iteration hang its entry off this
                        // source.
                        previous = item5;
                    }
                }
                finally
                {
                    // The finally block disposes the enumerator even when a registry call or
                    // ApplyToRunData throws partway through the chain.
                    if (enumerator != null)
                    {
                        DisposeHelper.Invoke(enumerator);
                    }
                }
                return result;
            }

            internal void ApplyToRunData(CurveBase graph, ElementInfo element)
            {
                // A fresh setter per call captures this operation, the element and the graph, so
                // each RunData item is matched against the same element.
                ParameterPushCommand.ParameterSetter setter = new ParameterPushCommand.ParameterSetter();
                setter.Owner = this;
                setter.Element = element;
                setter.Graph = graph;
                SequenceHelpers.ForEach(this.RunData, new System.Action<ParameterPushRunData>(setter.SetParameterValue));
            }
        }
    }
}
