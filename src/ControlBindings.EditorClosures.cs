/*
 * Small closure classes, each holding the fields one event handler or LINQ callback needs and
 * forwarding to helper calls on DevExpress editors, grids, check boxes and Revit reference planes.
 * A caller creates an instance, fills its public fields, then hands one of its methods to an event
 * or query, so those fields must be set before the method first runs. Several callbacks share
 * delegates and dynamic call sites stored in static fields of ControlBindings, built on first use
 * and reused afterwards. Many results are compared with StateCodes.GetValue codes, which decide
 * whether a boolean is kept as read or inverted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class ControlBindings
    {
        private sealed partial class RadioGroupStyler
        {
            /// <summary>
            /// Sets the border style from a state code, then gives the radio group the back colour
            /// of its container so it blends into it.
            /// </summary>
            internal void ApplyBorderStyle(DevExpress.XtraEditors.RadioGroup radioGroup)
            {
                BorderStyleSetter.Set(radioGroup, (DevExpress.XtraEditors.Controls.BorderStyles)StateCodes.GetValue(118428));
                DevExpress.XtraEditors.RadioGroup target = radioGroup;
                System.Windows.Forms.Control parent = ParentAccessor.Get(radioGroup);
                System.Drawing.Color color;
                // When the accessor returns no parent, FallbackControl supplies the colour
                // instead, so a colour is still applied.
                if (parent == null)
                {
                    color = BackColorAccessor.Get(FallbackControl);
                }
                else
                {
                    color = BackColorAccessor.Get(parent);
                }

                BackColorSetter.Set(target, color);
            }
        }

        /// <summary>
        /// Both handlers ignore their arguments and run the same update on LookUpEdit, so a value
        /// change and a selection change refresh it identically; LookUpEdit must be assigned before
        /// either event is wired.
        /// </summary>
        private sealed class LookUpEditRefresher
        {
            public DevExpress.XtraEditors.GridLookUpEdit LookUpEdit;
            public LookUpEditRefresher()
            {
            }

            internal void OnEditValueChanged(object sender, System.EventArgs e)
            {
                LookUpEditUpdater.Update(LookUpEdit);
            }

            internal void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
            {
                LookUpEditUpdater.Update(LookUpEdit);
            }
        }

        private sealed class LayoutButtonSetter
        {
            public System.Windows.Forms.Control Container;
            public LayoutButtonSetter()
            {
            }

            /// <summary>
            /// Runs on every layout pass of Container: finds the first editor control in its tree,
            /// reads a value from it through three chained dynamic member lookups and, if that
            /// value is an EditorButtonCollection, sets the state of one button.
            /// </summary>
            internal void UpdateEditorButtons(object sender, System.Windows.Forms.LayoutEventArgs e)
            {
                // The boolean passed to GetControls comes from a state code, so it is fixed for
                // every call.
                System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> controls = ControlTree.GetControls(Container, StateCodes.GetValue(118432) != 0);
                System.Func<System.Windows.Forms.Control, bool> filter = ControlBindings.CachedDelegates.EditorControlFilter;
                // The filter delegate is created once and cached in a static field; later layout
                // passes reuse it.
                if (filter == null)
                {
                    filter = new System.Func<System.Windows.Forms.Control, bool>(ControlBindings.CachedDelegates.Instance.IsEditorControl);
                    ControlBindings.CachedDelegates.EditorControlFilter = filter;
                }

                object editor = System.Linq.Enumerable.FirstOrDefault<System.Windows.Forms.Control>(controls, filter);
                object buttonsValue;
                // With no editor found, buttonsValue stays null, the cast below yields null and no
                // button is touched.
                if (editor == null)
                {
                    buttonsValue = null;
                }
                else
                {
                    // Each call site is built only while its static field is null, so binding cost
                    // is paid once; the three sites differ only in the codes and resource member
                    // name they bind.
                    if (ControlBindings.DynamicCallSites.DynamicCallSiteThree == null)
                    {
                        int binderFlags = StateCodes.GetValue(118436);
                        string memberName = ResourceStrings.GetString(406240);
                        System.Type contextType = AssemblyLookup.ResolveType(TypeHandleProvider2.GetTypeHandle());
                        Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] argumentInfos = ArgumentInfoArrayFactory.CreateArgumentInfoArray(StateCodes.GetValue(118440));
                        argumentInfos[StateCodes.GetValue(118444)] = ArgumentInfoFactory.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)StateCodes.GetValue(118448), MessageIcons.NoName);
                        ControlBindings.DynamicCallSites.DynamicCallSiteThree = CallSiteFactory.Create(MemberBinderFactory.GetMember((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)binderFlags, memberName, contextType, argumentInfos));
                    }

                    System.Func<System.Runtime.CompilerServices.CallSite, object, object> outerTarget = ControlBindings.DynamicCallSites.DynamicCallSiteThree.Target;
                    System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>> outerSite = ControlBindings.DynamicCallSites.DynamicCallSiteThree;
                    if (ControlBindings.DynamicCallSites.DynamicCallSiteTwo == null)
                    {
                        int middleFlags = StateCodes.GetValue(118452);
                        string middleName = ResourceStrings.GetString(406255);
                        System.Type middleContext = AssemblyLookup.ResolveType(TypeHandleProvider2.GetTypeHandle());
                        Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] middleArguments = ArgumentInfoArrayFactory.CreateArgumentInfoArray(StateCodes.GetValue(118456));
                        middleArguments[StateCodes.GetValue(118460)] = ArgumentInfoFactory.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)StateCodes.GetValue(118464), MessageIcons.NoName);
                        ControlBindings.DynamicCallSites.DynamicCallSiteTwo = CallSiteFactory.Create(MemberBinderFactory.GetMember((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)middleFlags, middleName, middleContext, middleArguments));
                    }

                    System.Func<System.Runtime.CompilerServices.CallSite, object, object> middleTarget = ControlBindings.DynamicCallSites.DynamicCallSiteTwo.Target;
                    System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>> middleSite = ControlBindings.DynamicCallSites.DynamicCallSiteTwo;
                    if (ControlBindings.DynamicCallSites.DynamicCallSiteOne == null)
                    {
                        int innerFlags = StateCodes.GetValue(118468);
                        string innerName = ResourceStrings.GetString(406276);
                        System.Type innerContext = AssemblyLookup.ResolveType(TypeHandleProvider2.GetTypeHandle());
                        Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] innerArguments = ArgumentInfoArrayFactory.CreateArgumentInfoArray(StateCodes.GetValue(118472));
                        innerArguments[StateCodes.GetValue(118476)] = ArgumentInfoFactory.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)StateCodes.GetValue(118480), MessageIcons.NoName);
                        ControlBindings.DynamicCallSites.DynamicCallSiteOne = CallSiteFactory.Create(MemberBinderFactory.GetMember((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)innerFlags, innerName, innerContext, innerArguments));
                    }

                    // Evaluation runs inside out: DynamicCallSiteOne reads a member of editor,
                    // DynamicCallSiteTwo reads a member of that result, and DynamicCallSiteThree
                    // reads a member of that. Because binding is dynamic, a member missing on any
                    // step raises a runtime binder exception rather than a compile error.
                    buttonsValue = CallSiteInvoker.Invoke(outerTarget, outerSite, CallSiteInvoker.Invoke(middleTarget, middleSite, CallSiteInvoker.Invoke(ControlBindings.DynamicCallSites.DynamicCallSiteOne.Target, ControlBindings.DynamicCallSites.DynamicCallSiteOne, editor)));
                }

                DevExpress.XtraEditors.Controls.EditorButtonCollection buttons = EditorButtonsCast.AsEditorButtons(buttonsValue);
                if (buttons != null)
                {
                    // Enumerable.First needs at least one button to pass IsTargetButton; with none
                    // it throws InvalidOperationException. The filter delegate is cached the same
                    // way as the control filter.
                    EditorButtonStateSetter.Set(System.Linq.Enumerable.First<DevExpress.XtraEditors.Controls.EditorButton>(buttons, ControlBindings.CachedDelegates.EditorButtonFilter ?? (ControlBindings.CachedDelegates.EditorButtonFilter = new System.Func<DevExpress.XtraEditors.Controls.EditorButton, bool>(ControlBindings.CachedDelegates.Instance.IsTargetButton))), StateCodes.GetValue(118484) != 0);
                }
            }
        }

        /// <summary>
        /// Keeps two dictionaries in step: one keyed by the plane object and one keyed by a key
        /// read from the plane, both mapping to the same name. The caller must assign both
        /// dictionaries before AddPlaneName is used.
        /// </summary>
        private sealed class ReferencePlaneNameMap
        {
            public System.Collections.Generic.Dictionary<Autodesk.Revit.DB.ReferencePlane, string> PlaneNames;
            public System.Collections.Generic.Dictionary<string, string> PlaneNameLookup;
            public ReferencePlaneNameMap()
            {
            }

            internal void AddPlaneName(Autodesk.Revit.DB.ReferencePlane plane, string name)
            {
                PlaneMapWriter.Set(PlaneNames, plane, name);
                NameMapWriter.Set(PlaneNameLookup, PlaneKeyAccessor.Get(plane), name);
            }
        }

        private sealed class ReferencePlaneGroupWriter
        {
            public System.Linq.IGrouping<string, Autodesk.Revit.DB.ReferencePlane> PlaneGroup;
            public ControlBindings.ReferencePlaneNameMap NameMap;
            public ReferencePlaneGroupWriter()
            {
            }

            /// <summary>
            /// Builds the name from a resource format string, the group key and the plane's element
            /// id, so planes in one group share the key part and differ by id.
            /// </summary>
            internal void WritePlaneGroup(Autodesk.Revit.DB.ReferencePlane plane)
            {
                NameMap.AddPlaneName(plane, MessageFormatter2.Format(ResourceStrings.GetString(406293), GroupKeyAccessor.Get(PlaneGroup), ElementIdAccessor.Get(plane)));
            }
        }

        private sealed class CheckEditSetter
        {
            public DevExpress.XtraEditors.CheckEdit CheckBox;
            public CheckEditSetter()
            {
            }

            /// <summary>
            /// The value parameter is ignored; the new state is whether the current state, as 0 or
            /// 1, equals a state code. With a code of 0 a checked box becomes unchecked and an
            /// unchecked one checked; with a code of 1 the state is kept.
            /// </summary>
            internal void SetChecked(int value)
            {
                CheckEditValueWriter.SetChecked(CheckBox, (CheckEditReader.IsChecked(CheckBox) ? 1 : 0) == StateCodes.GetValue(118488));
            }
        }

        private sealed class CheckEditGroupSync
        {
            public System.Collections.Generic.IEnumerable<DevExpress.XtraEditors.CheckEdit> CheckBoxes;
            public DevExpress.XtraEditors.CheckEdit SourceCheckBox;
            public CheckEditGroupSync()
            {
            }

            /// <summary>
            /// The sender, cast to CheckEdit, decides the branch: when it is now checked, the
            /// cached action runs on the boxes in CheckBoxes that the matcher selects; otherwise
            /// the sender's checked state may be set by a state code.
            /// </summary>
            internal void OnCheckedChanged(object sender, System.EventArgs e)
            {
                ControlBindings.CheckEditMatcher matcher = new ControlBindings.CheckEditMatcher();
                matcher.Checkbox = CheckEditCaster.CastToCheckEdit(sender);
                if (CheckEditReader.IsChecked(matcher.Checkbox))
                {
                    SequenceHelpers.ForEach<DevExpress.XtraEditors.CheckEdit>(System.Linq.Enumerable.Where<DevExpress.XtraEditors.CheckEdit>(CheckBoxes, new System.Func<DevExpress.XtraEditors.CheckEdit, bool>(matcher.IsSameCheckbox)), ControlBindings.CachedDelegates.OtherCheckBoxAction ?? (ControlBindings.CachedDelegates.OtherCheckBoxAction = new System.Action<DevExpress.XtraEditors.CheckEdit>(ControlBindings.CachedDelegates.Instance.ApplyToOtherCheckBox)));
                    // Returning here keeps the unchecked branch from running after the other boxes
                    // were changed.
                    return;
                }

                // Only when Evaluate returns true for CheckBoxes under the cached TestCheckBox
                // predicate is the sender's state rewritten.
                if (Sequences.Evaluate<DevExpress.XtraEditors.CheckEdit>(CheckBoxes, ControlBindings.CachedDelegates.CheckBoxPredicate ?? (ControlBindings.CachedDelegates.CheckBoxPredicate = new System.Func<DevExpress.XtraEditors.CheckEdit, bool>(ControlBindings.CachedDelegates.Instance.TestCheckBox))))
                {
                    CheckEditValueWriter.SetChecked(matcher.Checkbox, StateCodes.GetValue(118492) != 0);
                }
            }

            /// <summary>
            /// Every box subscribed through one instance shares that instance's CheckBoxes, so a
            /// change in any of them is handled against the same set.
            /// </summary>
            internal void Subscribe(DevExpress.XtraEditors.CheckEdit checkBox)
            {
                CheckedChangedSubscriber.Add(checkBox, new System.EventHandler(OnCheckedChanged));
            }

            /// <summary>
            /// Used as a predicate comparing a box with SourceCheckBox by identity through
            /// ControlIdentity.
            /// </summary>
            internal bool MatchesSource(DevExpress.XtraEditors.CheckEdit checkBox)
            {
                return ControlIdentity.AreSame(checkBox, SourceCheckBox);
            }
        }

        private sealed class CheckEditMatcher
        {
            public DevExpress.XtraEditors.CheckEdit Checkbox;
            public CheckEditMatcher()
            {
            }

            /// <summary>
            /// The identity result is compared with a state code: with a code of 0 it selects every
            /// box except Checkbox, with 1 only Checkbox itself.
            /// </summary>
            internal bool IsSameCheckbox(DevExpress.XtraEditors.CheckEdit checkBox)
            {
                return (ControlIdentity.AreSame(Checkbox, checkBox) ? 1 : 0) == StateCodes.GetValue(118496);
            }
        }

        private sealed class ColumnRowReader<TRow>
        {
            public DevExpress.XtraGrid.Views.Base.ColumnView View;
            public ColumnRowReader()
            {
            }

            /// <summary>
            /// The row object is cast to TRow; a row of another type throws InvalidCastException,
            /// and a null row throws when TRow is a value type.
            /// </summary>
            internal TRow GetRow(int rowHandle)
            {
                return (TRow)RowAccessor.GetRow(View, rowHandle);
            }
        }

        private sealed class CheckedItemFilter
        {
            public System.Collections.Generic.HashSet<string> SelectedNames;
            public CheckedItemFilter()
            {
            }

            /// <summary>
            /// Matches an item when its text is in SelectedNames, using the set's own hash lookup.
            /// </summary>
            internal bool Matches(DevExpress.XtraEditors.Controls.CheckedListBoxItem item)
            {
                return NameSetLookup.Contains(SelectedNames, StringBuilderText.GetText(item));
            }
        }

        private sealed class CheckedListBoxSync
        {
            public DevExpress.XtraEditors.CheckedListBoxControl ListBox;
            public System.Collections.Generic.HashSet<string> SelectedNames;
            public CheckedListBoxSync()
            {
            }

            /// <summary>
            /// Index-based callback that sets each visited index's selection to a flag taken from a
            /// state code.
            /// </summary>
            internal void SetItemSelected(int index)
            {
                ListBoxSelectionSetter.SetSelected(ListBox, index, StateCodes.GetValue(118500) != 0);
            }

            /// <summary>
            /// Unlike the filter above, this compares the item's value rather than its text.
            /// Because HashSet&lt;string&gt; is not an ICollection&lt;object&gt;,
            /// Enumerable.Contains scans the set linearly with object equality: a string value
            /// matches by content, any other value type never matches.
            /// </summary>
            internal bool Matches(DevExpress.XtraEditors.Controls.CheckedListBoxItem item)
            {
                return System.Linq.Enumerable.Contains<object>(SelectedNames, ItemValueAccessor.GetValue(item));
            }

            /// <summary>
            /// Index-based callback that gives each visited item the same CheckState, taken from a
            /// state code.
            /// </summary>
            internal void SetItemCheckState(int index)
            {
                ItemCheckStateSetter.SetItemCheckState(ListBox, index, (System.Windows.Forms.CheckState)StateCodes.GetValue(118504));
            }
        }

        private sealed class MessageBoxHandler<TKey>
        {
            public System.IO.Stream ImageStream;
            public string Caption;
            public object Key;
            public MessageBoxHandler()
            {
            }

            /// <summary>
            /// Hands the message form from the event arguments, together with ImageStream, Caption
            /// and a state-code flag, to ControlBindings.ShowForm as the message is about to show.
            /// </summary>
            internal void OnMessageShowing(object sender, DevExpress.XtraEditors.XtraMessageShowingArgs e)
            {
                ControlBindings.ShowForm((DevExpress.XtraEditors.XtraForm)MessageFormAccessor.GetForm(e), ImageStream, Caption, StateCodes.GetValue(118508) != 0);
            }

            /// <summary>
            /// Predicate over key/value pairs that keeps the pairs whose string value equals Key
            /// cast to string; the key of the pair is not read.
            /// </summary>
            internal bool HasMatchingValue(System.Collections.Generic.KeyValuePair<TKey, string> pair)
            {
                return StringEquality.AreEqual(pair.Value, StringCaster.CastToString(Key));
            }
        }

        private sealed class CheckEditToggler
        {
            public System.Windows.Forms.Control Target;
            public DevExpress.XtraEditors.CheckEdit Checkbox;
            public CheckEditToggler()
            {
            }

            /// <summary>
            /// Copies the check box state onto Target through ControlStateSetter; it can also be
            /// called directly to sync the target once before any click.
            /// </summary>
            internal void ApplyCheckState()
            {
                ControlStateSetter.Set(Target, CheckEditReader.IsChecked(Checkbox));
            }

            /// <summary>
            /// Re-applies the state after each click so Target follows the check box.
            /// </summary>
            internal void OnClick(object sender, System.EventArgs e)
            {
                ApplyCheckState();
            }
        }

        private sealed class GridRowChecker
        {
            public DevExpress.XtraGrid.Views.Grid.GridView Grid;
            public GridRowChecker()
            {
            }

            /// <summary>
            /// The selection result is compared with a state code: with a code of 1 it returns
            /// whether the row is selected, with 0 whether it is not.
            /// </summary>
            internal bool IsRowSelected(int rowHandle)
            {
                return (RowSelectionAccessor.IsSelected(Grid, rowHandle) ? 1 : 0) == StateCodes.GetValue(118512);
            }
        }
    }
}
