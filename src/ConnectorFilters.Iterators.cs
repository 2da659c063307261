/*
 * Three lazy sequences used by ConnectorFilters, each written as one object that is both the
 * enumerable and its enumerator, with an integer state recording where MoveNext resumes.
 * FabricationButtonEnumerator walks the services chosen for a configuration and yields (ServiceId,
 * group index, button) for each button in each group. ScheduleFieldIterator yields a schedule
 * definition's fields by index. ConnectorIterator yields an element's connectors that pass an
 * end-side test, except those joined to a fabrication part that FabricationPartCheck rejects.
 * GetEnumerator copies the public inputs into private fields that MoveNext reads, and Reset is
 * unsupported, so a new pass needs a new GetEnumerator call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        private sealed partial class FabricationButtonEnumerator : IEnumerable<(int, int, FabricationServiceButton)>, IEnumerable, IEnumerator<(int, int, FabricationServiceButton)>, IDisposable, IEnumerator
        {
            /// <summary>
            /// State 0 builds the service list and starts the outer loop, state 1 resumes after the
            /// last yielded button, and any other state ends the sequence.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                // finished stays false only when an exception escapes, and then the finally block
                // disposes this object.
                bool finished = false;
                try
                {
                    bool resume;
                    if (state == 0)
                    {
                        // State is -1 while the list is built, so a setup that throws is disposed
                        // from this state.
                        state = -1;
                        List<FabricationService> services = new List<FabricationService>();
                        // Mode 0 takes the services from
                        // ListConverter2.ec843db10215560ed680d2d50c030093fc0 for the
                        // configuration; any other mode passes the list and the result of
                        // ServiceSelector.ec843db10215560ed680d2d50c030093fc0 for that mode to
                        // ViewHolder.ec843db10215560ed680d2d50c030093fc0.
                        if (mode == 0)
                        {
                            services.AddRange(ListConverter2.ec843db10215560ed680d2d50c030093fc0(configuration));
                        }
                        else
                        {
                            ViewHolder.ec843db10215560ed680d2d50c030093fc0(services, ServiceSelector.ec843db10215560ed680d2d50c030093fc0(configuration, mode));
                        }

                        serviceEnumerator = Sequences.ec6da8eae51303f689534836aaf9e7b0ad0<FabricationService>(services).GetEnumerator();
                        // -3 marks the outer loop as running over serviceEnumerator.
                        state = -3;
                        resume = false;
                    }
                    else if (state == 1)
                    {
                        // Resuming after a yield moves to the next button in the same group, and
                        // resume stops the loop below from fetching a new service and resetting
                        // the indexes.
                        state = -3;
                        innerIndex++;
                        resume = true;
                    }
                    else
                    {
                        finished = true;
                        return false;
                    }

                    while (true)
                    {
                        // Only a fresh pass of the outer loop takes the next service and resets
                        // both indexes to 0; outerCount caches that service's GroupCount.
                        if (!resume)
                        {
                            if (!serviceEnumerator.MoveNext())
                            {
                                break;
                            }

                            currentService = serviceEnumerator.Current;
                            outerCount = currentService.GroupCount;
                            buttonIndex = 0;
                            innerIndex = 0;
                        }

                        resume = false;
                        // buttonIndex is the group index and innerIndex the button index within
                        // that group. Example: GroupCount 2, group 0 with 2 buttons and group 1
                        // with none yields (id,0,button0) and (id,0,button1), then group 1 fails
                        // the count test and the next service is taken.
                        while (buttonIndex < outerCount)
                        {
                            if (innerIndex < currentService.GetButtonCount(buttonIndex))
                            {
                                current = (currentService.ServiceId, buttonIndex, currentService.GetButton(buttonIndex, innerIndex));
                                // State 1, with both indexes kept in fields, lets the next
                                // MoveNext continue right after this button.
                                state = 1;
                                finished = true;
                                return true;
                            }

                            buttonIndex++;
                            innerIndex = 0;
                        }

                        currentService = null;
                    }

                    // With every service used up, the service enumerator is disposed and dropped,
                    // and state stays -1 so later calls return false.
                    ReleaseEnumerator();
                    serviceEnumerator = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void ReleaseEnumerator()
            {
                state = -1;
                if (serviceEnumerator != null)
                {
                    serviceEnumerator.Dispose();
                }
            }

            (int, int, FabricationServiceButton) IEnumerator<(int, int, FabricationServiceButton)>.Current
            {
                [DebuggerHidden] get
                {
                    return current;
                }
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                // Restarting is done by calling GetEnumerator again.
                throw new NotSupportedException();
            }

            object IEnumerator.Current
            {
                [DebuggerHidden] get
                {
                    return current;
                }
            }

            [DebuggerHidden]
            IEnumerator<(int, int, FabricationServiceButton)> IEnumerable<(int, int, FabricationServiceButton)>.GetEnumerator()
            {
                FabricationButtonEnumerator obj;
                // An instance still in state -2 on the thread that created it serves as its own
                // enumerator; otherwise, as for a second pass or another thread, a new instance in
                // state 0 is made so passes never share indexes.
                if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                {
                    state = 0;
                    obj = this;
                }
                else
                {
                    obj = new FabricationButtonEnumerator(0);
                }

                // The public Configuration and Index are copied into the enumerator's own fields,
                // which MoveNext reads.
                obj.configuration = Configuration;
                obj.mode = Index;
                return obj;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<(int, int, FabricationServiceButton)>)this).GetEnumerator();
            }
        }

        private sealed class ScheduleFieldIterator : IEnumerable<ScheduleField>, IEnumerable, IEnumerator<ScheduleField>, IDisposable, IEnumerator
        {

            /// <summary>
            /// 0 means not started, 1 means after a yield, -1 means running or finished, and -2 is
            /// set by Dispose.
            /// </summary>
            private int state;

            private ScheduleField current;

            private int initialThreadId;

            private ScheduleDefinition definition;

            /// <summary>
            /// Public input copied into definition by GetEnumerator, so a later change only affects
            /// enumerators created afterwards.
            /// </summary>
            public ScheduleDefinition Definition;

            private int fieldCount;

            private int fieldIndex;

            [DebuggerHidden]
            public ScheduleFieldIterator(int state)
            {
                this.state = state;
                initialThreadId = Environment.CurrentManagedThreadId;
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                // Nothing is held that needs releasing, so Dispose only sets the state.
                state = -2;
            }

            bool IEnumerator.MoveNext()
            {
                switch (state)
                {
                    default:
                        return false;
                    case 0:
                        state = -1;
                        // The count is read once, so a change in the definition's field count
                        // during enumeration is not seen. Example: count 3 yields indexes 0, 1 and
                        // 2; the fourth call raises the index to 3 and returns false with state
                        // -1, so further calls also return false.
                        fieldCount = definition.GetFieldCount();
                        fieldIndex = 0;
                        break;
                    case 1:
                        state = -1;
                        fieldIndex++;
                        break;
                }

                if (fieldIndex < fieldCount)
                {
                    current = definition.GetField(fieldIndex);
                    state = 1;
                    return true;
                }

                return false;
            }

            ScheduleField IEnumerator<ScheduleField>.Current
            {
                [DebuggerHidden] 
                get
                {
                    return current;
                }
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            object IEnumerator.Current
            {
                [DebuggerHidden] get
                {
                    return current;
                }
            }

            [DebuggerHidden]
            IEnumerator<ScheduleField> IEnumerable<ScheduleField>.GetEnumerator()
            {
                ScheduleFieldIterator obj;
                // Same reuse rule as the other enumerables: the creating thread's untouched
                // instance is reused, otherwise a new one starts at state 0.
                if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                {
                    state = 0;
                    obj = this;
                }
                else
                {
                    obj = new ScheduleFieldIterator(0);
                }

                obj.definition = Definition;
                return obj;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<ScheduleField>)this).GetEnumerator();
            }
        }

        private sealed class ConnectorIterator : IEnumerable<Connector>, IEnumerable, IEnumerator<Connector>, IDisposable, IEnumerator
        {
            private int state;

            private Connector current;

            private int initialThreadId;

            private Element element;

            /// <summary>
            /// Public inputs Element and View are copied into element and view by GetEnumerator.
            /// </summary>
            public Element Element;

            private View view;

            public View View;

            /// <summary>
            /// Live while state is -3 or 1, which are the states in which Dispose releases it.
            /// </summary>
            private IEnumerator<Connector> connectorEnumerator;

            [DebuggerHidden]
            public ConnectorIterator(int state)
            {
                this.state = state;
                initialThreadId = Environment.CurrentManagedThreadId;
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                // Only states -3 and 1 hold a live connector enumerator to dispose.
                if (state == -3 || state == 1)
                {
                    ReleaseEnumerator();
                }

                connectorEnumerator = null;
                state = -2;
            }

            bool IEnumerator.MoveNext()
            {
                // finished stays false only when an exception escapes, and the finally block then
                // disposes so connectorEnumerator is released.
                bool finished = false;
                try
                {
                    switch (state)
                    {
                        default:
                            finished = true;
                            return false;
                        case 0:
                            {
                                state = -1;
                                ConnectorPredicate predicate = new ConnectorPredicate();
                                // A null element or a failed TryGetEndConnectors ends the sequence
                                // with nothing yielded; with no view given,
                                // ActiveDocumentContext.ActiveView is used. The two end connectors
                                // are stored in predicate for IsSideMatch.
                                if (element == null || !ConnectorFilters.TryGetEndConnectors(element, out predicate.First, out predicate.Second, view ?? ActiveDocumentContext.ActiveView))
                                {
                                    finished = true;
                                    return false;
                                }

                                // Where is lazy, so IsSideMatch runs for each connector only as
                                // connectorEnumerator advances.
                                IEnumerable<Connector> enumerable = ConnectorFilters.GetConnectors(element, Array.Empty<ConnectorType>()).Where(predicate.IsSideMatch);
                                connectorEnumerator = enumerable.GetEnumerator();
                                state = -3;
                                break;
                            }
                        case 1:
                            state = -3;
                            break;
                    }

                    // A connector is skipped only when the owner of its connected connector is a
                    // FabricationPart for which
                    // FabricationPartCheck.ec843db10215560ed680d2d50c030093fc0 returns true; any
                    // other connector is yielded and state 1 resumes the loop at the next one.
                    while (connectorEnumerator.MoveNext())
                    {
                        Connector connector = connectorEnumerator.Current;
                        Connector connected = ConnectorFilters.GetConnectedConnector(connector);
                        FabricationPart fabricationPart = FabricationPartCaster.TryAsFabricationPart(connected?.Owner);
                        if (fabricationPart != null && FabricationPartCheck.ec843db10215560ed680d2d50c030093fc0(fabricationPart))
                        {
                            continue;
                        }

                        current = connector;
                        state = 1;
                        finished = true;
                        return true;
                    }

                    // Filtered connectors used up: release the enumerator and finish with state
                    // -1.
                    ReleaseEnumerator();
                    connectorEnumerator = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            /// <summary>
            /// Called both at the normal end of MoveNext and from Dispose; it sets state -1 before
            /// disposing connectorEnumerator when one exists.
            /// </summary>
            private void ReleaseEnumerator()
            {
                state = -1;
                if (connectorEnumerator != null)
                {
                    connectorEnumerator.Dispose();
                }
            }

            Connector IEnumerator<Connector>.Current
            {
                [DebuggerHidden]
                get
                {
                    return current;
                }
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return current;
                }
            }

            [DebuggerHidden]
            IEnumerator<Connector> IEnumerable<Connector>.GetEnumerator()
            {
                ConnectorIterator obj;
                if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                {
                    state = 0;
                    obj = this;
                }
                else
                {
                    obj = new ConnectorIterator(0);
                }

                // Each enumerator works on its own copies of Element and View taken at
                // GetEnumerator time.
                obj.element = Element;
                obj.view = View;
                return obj;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<Connector>)this).GetEnumerator();
            }
        }
    }
}
