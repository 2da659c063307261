/*
 * Models a fitting element as a route segment with a start, an end and two side connectors. The
 * constructor stores each connector's point and outward direction once, taking the start from the
 * connector passed in and finding the end among the element's connectors by direction.
 * AttachBranch places wire segments against the end or either side by matching a branch's
 * direction to those stored directions, and TryAttach swaps one attached branch for another.
 * Endpoints enumerates the branch slots, each paired with its outward direction, through the
 * nested SegmentIterator. Many indexes, tolerances and return values come from StateCodes lookups.
 */
namespace alleBex
{
    using Autodesk.Revit.DB;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;

    internal sealed class RouteSegment : CurveBase
    {
        /// <summary>
        /// Set only in the constructor from the connector passed in; the point and direction fields
        /// below are likewise read once and never refreshed.
        /// </summary>
        private readonly XYZ startOutDirection;
        private readonly XYZ startPoint;
        private readonly XYZ endPoint;
        private readonly XYZ endOutDirection;
        private readonly XYZ side0OutDirection;
        private readonly XYZ side1OutDirection;
        /// <summary>
        /// Side branch slots, filled by AttachBranch and replaced by TryAttach; null until a branch
        /// is attached.
        /// </summary>
        private WireSegment branch0;
        private WireSegment branch1;

        /// <summary>
        /// The order of steps matters: the start fields are read before the end connector is
        /// searched for, and the side search needs picker.match, so the end must be found first.
        /// </summary>
        internal RouteSegment(int id, int order, Element element, Connector connector) : base(id, order, element)
        {
            ConnectorMatch match = new ConnectorMatch {
                connector = connector,
                owner = this
            };
            ConnectorPicker picker = new ConnectorPicker {
                matchContext = match
            };
            IEnumerable<Connector> connectors = ConnectorFilters.GetConnectors(element, new ConnectorType[0]);
            this.startPoint = ConnectorOrigin.Invoke(picker.matchContext.connector);
            this.startOutDirection = ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(picker.matchContext.connector));
            // First throws InvalidOperationException if no connector passes IsOwnerConnector, so
            // the element must have a connector facing the required direction.
            picker.match = connectors.First<Connector>(new Func<Connector, bool>(picker.matchContext.IsOwnerConnector));
            this.endOutDirection = ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(picker.match));
            this.endPoint = ConnectorOrigin.Invoke(picker.match);
            // Collects the connectors that pass IsOtherSide. The two lookups below index into this
            // array with StateCodes values, so they fail if the array is too short.
            Connector[] sides = connectors.Where<Connector>(new Func<Connector, bool>(picker.IsOtherSide)).ToArray<Connector>();
            this.side0OutDirection = ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(sides[StateCodes.GetInt(63880)]));
            this.side1OutDirection = ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(sides[StateCodes.GetInt(63884)]));
        }

        public override double Length
        {
            get
            {
                // Straight-line distance between the start and end points, ignoring any bend in
                // the element itself.
                return DistanceMath.Invoke(StartPointOf.Invoke(this), EndPointOf.Invoke(this));
            }
        }

        internal override IEnumerable<CurveBase.Endpoint> Endpoints
        {
            [IteratorStateMachine(typeof(SegmentIterator))]
            get
            {
                // Each call builds a fresh iterator bound to this segment, so callers can
                // enumerate Endpoints more than once.
                return new SegmentIterator(StateCodes.GetInt(63824)) { owner = this };
            }
        }

        internal XYZ StartOutDirection
        {
            get
            {
                return this.startOutDirection;
            }
        }

        internal XYZ StartPoint
        {
            get
            {
                return this.startPoint;
            }
        }

        internal XYZ EndPoint
        {
            get
            {
                return this.endPoint;
            }
        }

        internal XYZ EndOutDirection
        {
            get
            {
                return this.endOutDirection;
            }
        }

        internal XYZ Side0OutDirection
        {
            get
            {
                return this.side0OutDirection;
            }
        }

        internal XYZ Side1OutDirection
        {
            get
            {
                return this.side1OutDirection;
            }
        }

        internal WireSegment Branch0
        {
            get
            {
                return this.branch0;
            }
            set
            {
                this.branch0 = value;
            }
        }

        internal WireSegment Branch1
        {
            get
            {
                return this.branch1;
            }
            set
            {
                this.branch1 = value;
            }
        }

        internal int Kind
        {
            get
            {
                return StateCodes.GetInt(63828);
            }
        }

        /// <summary>
        /// The result is a StateCodes lookup, where nonzero means true.
        /// </summary>
        internal bool CanConnect(XYZ point, double tolerance = 15)
        {
            return (StateCodes.GetInt(63832) != 0);
        }

        /// <summary>
        /// Index 0 gives the start point and the index equal to a StateCodes value gives the end
        /// point. Any other index throws with a message from ResourceStrings.
        /// </summary>
        internal override XYZ GetPoint(int index)
        {
            if (index == 0)
            {
                return StartPointOf.Invoke(this);
            }
            if (index == StateCodes.GetInt(63836))
            {
                return EndPointOf.Invoke(this);
            }
            throw ThrowHelper.Invoke(ResourceStrings.GetString(273155));
        }

        /// <summary>
        /// The fitting's points and directions are read from its connectors once, when it is built;
        /// there is nothing to refresh.
        /// </summary>
        internal override void Update()
        {
        }

        internal void ClearBranches()
        {
            throw NotSupportedFactory.Invoke();
        }

        /// <summary>
        /// The branch direction is built from its end and start points and checked against the end
        /// direction, then side 0, then side 1, each with its own StateCodes tolerance. The first
        /// match wins. If the matched slot is already occupied it throws, and if no direction
        /// matches it throws from UnmatchedBranchFactory.
        /// </summary>
        internal void AttachBranch(WireSegment branch, bool force = false)
        {
            XYZ xyz = ConnectorFilters.GetDirection(branch.GetEndPoint(), branch.GetStartPoint());
            if (ConnectorFilters.IsConnectorInDirection(xyz, EndOutDirectionOf.Invoke(this), StateCodes.GetDouble(63840)))
            {
                if (EndBranchOf.Invoke(this) != null)
                {
                    throw NotSupportedFactory.Invoke();
                }
                // For the end direction, occupancy is checked through EndBranchOf and the branch
                // is stored via LinkRegistry instead of a setter on this class.
                LinkRegistry.Invoke(this, branch);
            }
            else if (ConnectorFilters.IsConnectorInDirection(xyz, Side0OutDirectionOf.Invoke(this), StateCodes.GetDouble(63848)))
            {
                if (Branch0Of.Invoke(this) != null)
                {
                    throw NotSupportedFactory.Invoke();
                }
                SetBranch0.Invoke(this, branch);
            }
            else
            {
                if (!ConnectorFilters.IsConnectorInDirection(xyz, Side1OutDirectionOf.Invoke(this), StateCodes.GetDouble(63856)))
                {
                    throw UnmatchedBranchFactory.Invoke();
                }
                if (Branch1Of.Invoke(this) != null)
                {
                    throw NotSupportedFactory.Invoke();
                }
                SetBranch1.Invoke(this, branch);
            }
        }

        /// <summary>
        /// The base class gets the first chance to replace oldBranch, then Branch0, then Branch1.
        /// Only the first slot holding oldBranch is changed, and each outcome returns its own
        /// StateCodes-derived flag.
        /// </summary>
        internal override bool TryAttach(WireSegment oldBranch, WireSegment newBranch)
        {
            if (base.TryAttach(oldBranch, newBranch))
            {
                return (StateCodes.GetInt(63864) != 0);
            }
            if (Branch0Of.Invoke(this) == oldBranch)
            {
                SetBranch0.Invoke(this, newBranch);
                return (StateCodes.GetInt(63868) != 0);
            }
            if (Branch1Of.Invoke(this) != oldBranch)
            {
                return (StateCodes.GetInt(63876) != 0);
            }
            SetBranch1.Invoke(this, newBranch);
            return (StateCodes.GetInt(63872) != 0);
        }

        /// <summary>
        /// Carries the constructor's connector and segment so that IsOwnerConnector can be handed
        /// to First as a delegate.
        /// </summary>
        private sealed class ConnectorMatch
        {
            public RouteSegment owner;
            public Autodesk.Revit.DB.Connector connector;

            /// <summary>
            /// A candidate matches when its orientation lies within a StateCodes tolerance of the
            /// negation of SingletonHolderC3 on the owning segment.
            /// </summary>
            internal bool IsOwnerConnector(Autodesk.Revit.DB.Connector candidate)
            {
                return ConnectorFilters.IsConnectorInDirection(ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(candidate)), NegateOf.Invoke(SingletonHolderC3.Invoke(this.owner)), StateCodes.GetDouble(131828));
            }
        }

        /// <summary>
        /// Holds the found end connector next to the match context, so IsOtherSide can exclude both
        /// connectors by id.
        /// </summary>
        private sealed class ConnectorPicker
        {
            public Autodesk.Revit.DB.Connector match;
            public RouteSegment.ConnectorMatch matchContext;

            /// <summary>
            /// A candidate with the same id as the constructor's connector gets a fixed StateCodes
            /// result. Otherwise, whether it equals the end connector is compared with a StateCodes
            /// value to decide whether it counts as a side.
            /// </summary>
            internal bool IsOtherSide(Autodesk.Revit.DB.Connector candidate)
            {
                if (ConnectorIdGetter.Invoke(candidate) != ConnectorIdGetter.Invoke(matchContext.connector))
                {
                    return ((ConnectorIdGetter.Invoke(candidate) == ConnectorIdGetter.Invoke(this.match)) ? 1 : 0) == StateCodes.GetInt(131836);
                }
                return (StateCodes.GetInt(131840) != 0);
            }
        }

        /// <summary>
        /// Enumerator behind Endpoints, which also serves as its own enumerable.
        /// </summary>
        private sealed class SegmentIterator : IEnumerable<CurveBase.Endpoint>, IEnumerable, IEnumerator<CurveBase.Endpoint>, IDisposable, IEnumerator
        {
            /// <summary>
            /// The switch in MoveNext picks its step from this value. Each step assigns the next
            /// state and the return flag from StateCodes lookups instead of literals.
            /// </summary>
            private int state;
            private CurveBase.Endpoint current;
            /// <summary>
            /// Records the creating thread so GetEnumerator reuses this instance only on that
            /// thread.
            /// </summary>
            private int initialThreadId;
            public RouteSegment owner;

            [DebuggerHidden]
            public SegmentIterator(int state)
            {
                this.state = state;
                this.initialThreadId = ThreadIds.Invoke();
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                this.state = StateCodes.GetInt(131844);
            }

            /// <summary>
            /// States 0 to 3 produce, in turn, the start branch with SingletonHolderC3, the end
            /// branch with the end direction, Branch0 with the side 0 direction and Branch1 with
            /// the side 1 direction. State 4 and any other state only set a new state and return a
            /// flag. Empty slots yield an Endpoint holding a null branch.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                switch (this.state)
                {
                    case 0:
                        this.state = StateCodes.GetInt(131852);
                        this.current = new CurveBase.Endpoint(StartBranchOf.Invoke(this.owner), SingletonHolderC3.Invoke(this.owner));
                        this.state = StateCodes.GetInt(131856);
                        return (StateCodes.GetInt(131860) != 0);

                    case 1:
                        this.state = StateCodes.GetInt(131864);
                        this.current = new CurveBase.Endpoint(EndBranchOf.Invoke(this.owner), EndOutDirectionOf.Invoke(this.owner));
                        this.state = StateCodes.GetInt(131868);
                        return (StateCodes.GetInt(131872) != 0);

                    case 2:
                        this.state = StateCodes.GetInt(131876);
                        this.current = new CurveBase.Endpoint(Branch0Of.Invoke(this.owner), Side0OutDirectionOf.Invoke(this.owner));
                        this.state = StateCodes.GetInt(131880);
                        return (StateCodes.GetInt(131884) != 0);

                    case 3:
                        this.state = StateCodes.GetInt(131888);
                        this.current = new CurveBase.Endpoint(Branch1Of.Invoke(this.owner), Side1OutDirectionOf.Invoke(this.owner));
                        this.state = StateCodes.GetInt(131892);
                        return (StateCodes.GetInt(131896) != 0);

                    case 4:
                        this.state = StateCodes.GetInt(131900);
                        return (StateCodes.GetInt(131904) != 0);
                }
                return (StateCodes.GetInt(131848) != 0);
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                // Resetting is not supported, so a caller must call Endpoints again to start over.
                throw ExceptionFactory.Invoke();
            }

            [DebuggerHidden]
            IEnumerator<CurveBase.Endpoint> IEnumerable<CurveBase.Endpoint>.GetEnumerator()
            {
                RouteSegment.SegmentIterator iterator;
                // The first GetEnumerator call on the creating thread, when state matches the
                // StateCodes value, hands back this instance. Later or cross-thread calls get a
                // new iterator for the same owner, so concurrent enumerations never share state.
                if ((this.state == StateCodes.GetInt(131908)) && (this.initialThreadId == ThreadIds.Invoke()))
                {
                    this.state = StateCodes.GetInt(131912);
                    iterator = this;
                }
                else
                {
                    iterator = new RouteSegment.SegmentIterator(StateCodes.GetInt(131916)) {
                        owner = this.owner
                    };
                }
                return iterator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<CurveBase.Endpoint>)this).GetEnumerator();
            }

            CurveBase.Endpoint IEnumerator<CurveBase.Endpoint>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            /// <summary>
            /// The non-generic Current boxes the same Endpoint that the generic Current returns.
            /// </summary>
            object IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }
        }
    }
}
