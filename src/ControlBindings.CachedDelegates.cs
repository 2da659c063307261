/*
 * Keeps one shared CachedDelegates instance whose instance methods wrap small DevExpress editor,
 * grid, tree and Revit reference-plane operations, next to public static delegate fields whose
 * types match those methods' signatures. Many of the methods pass their argument to a helper and
 * turn an integer from StateCodes.GetConstant into a bool by comparing it with zero, or into a
 * CheckState by a cast. WalkNodeTree is the only method here that writes one of these fields,
 * lazily filling ChildNodesSelector. The generic holder classes below each keep a static instance
 * and a delegate slot for every closed type argument.
 */
namespace alleBex
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList.Nodes;
    using alleBex.Core.Revit.Framework;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal static partial class ControlBindings
    {
        [Serializable]
        internal sealed partial class CachedDelegates
        {
            /// <summary>
            /// Each field starts null. No line in this file assigns any of them except
            /// ChildNodesSelector, which WalkNodeTree sets.
            /// </summary>
            public static Action StartupAction;
            public static Func<SplitContainerControl, SplitContainerControlData> SplitterDataFactory;
            public static Action<GridView> ConfigureGridView;
            public static Func<Type, bool> IsAllowedType;
            public static Func<Type, bool> IsSimpleType;
            public static Action<CheckedListBoxControl> ConfigureCheckedList;
            public static Action<GridLookUpEdit> ConfigureLookUp;
            public static Func<Control, bool> IsInputControl;
            public static Func<Control, bool> IsContainerControl;
            public static Func<EditorButton, bool> IsActionButton;
            public static Action<Bar> ConfigureBar;
            public static Func<Autodesk.Revit.DB.ReferencePlane, string> PlaneName;
            public static Func<Autodesk.Revit.DB.ReferencePlane, int> PlaneIndex;
            public static Func<Autodesk.Revit.DB.ReferencePlane, string> PlaneLabel;
            public static Action<CheckEdit> ConfigureCheckEdit;
            public static Func<CheckEdit, bool> IsCheckEditChecked;
            public static Action<CheckEdit> ResetCheckEdit;
            public static Func<CheckedListBoxItem, bool> IsItemChecked;
            public static Func<CheckedListBoxItem, string> ItemText;
            public static Action<CheckedListBoxItem> CheckItem;
            public static Action<CheckedListBoxItem> UncheckItem;
            public static Func<string, int, string> TruncateText;
            public static EventHandler<XtraMessageShowingArgs> MessageShowingHandler;
            public static Func<TreeListNode, IEnumerable<TreeListNode>> ChildNodesSelector;
            public static Func<TreeListNode, IEnumerable<TreeListNode>> SubNodesSelector;
            public static Func<TreeListNode, bool> NodeFilter;
            public static Func<RepositoryItemCheckEdit> CheckEditFactory;
            public static Func<RepositoryItemSpinEdit> SpinEditFactory;
            public static Func<RepositoryItemTextEdit> TextEditFactory;
            public static Func<RepositoryItemTextEdit> PlainTextEditFactory;
            public static Func<RepositoryItemMemoExEdit> MemoEditFactory;
            public static Func<RepositoryItemTextEdit> ReadOnlyTextEditFactory;
            public static Func<RepositoryItemTextEdit> NumericTextEditFactory;
            public static Func<BaseEdit, bool> IsEditorEmpty;
            /// <summary>
            /// This is the one shared instance. WalkNodeTree binds its cached selector to this
            /// instance, not to whatever receiver it was called on.
            /// </summary>
            public static readonly CachedDelegates Instance = SelfHolder008.Call();

            internal void InitializeFlags()
            {
                // Writes to diagnosticsState on the outer class, so each call overwrites the value
                // set by any earlier code. The flag is true exactly when the constant is nonzero.
                ControlBindings.diagnosticsState = StateCodes.GetConstant(118256) != 0;
            }

            internal SplitContainerControlData CreateSplitterData(SplitContainerControl splitter)
            {
                // The data object is created first, and two values read from the splitter are then
                // stored into it, in this order, before it is returned.
                SplitContainerControlData data = SlotHolder042.Call();
                SelfInstanceHolder015.Invoke(data, SheetHolder086.Invoke(splitter));
                InstanceHolder1108.Invoke(data, InstanceHolder0248.Invoke(splitter));
                return data;
            }

            internal void AttachGridViewHandler(GridView view)
            {
                // A new handler is made on each call. Its Grid field is set before the
                // subscription, so OnGridEvent can reach the view it was attached to.
                ControlBindings.GridViewHandler handler = new ControlBindings.GridViewHandler();
                handler.Grid = view;
                Escarpment.Invoke(handler.Grid, new EventHandler(handler.OnGridEvent));
            }

            internal bool IsTypeAllowed(Type type)
            {
                return SignalRelay.Invoke(type);
            }

            internal bool IsBrowsableType(Type type)
            {
                // The result is the helper's comparison of a value derived from the given type
                // with a value derived from an open generic type handle.
                return SelfHolder0974.Call(StaticHolder0254.Invoke(type), AssemblyLookup.Call(OpenGenericTypeHandleProvider.GetOpenGenericTypeHandle()));
            }

            internal void SetCheckedListOptions(CheckedListBoxControl listBox)
            {
                SelfHolder091.Invoke(listBox, StateCodes.GetConstant(118260) != 0);
            }

            internal void AttachLookUpHandlers(GridLookUpEdit lookUpEdit)
            {
                // One refresher holds the edit and is the target of both subscriptions below, so
                // both callbacks work on the same edit reference.
                ControlBindings.LookUpEditRefresher refresher = new ControlBindings.LookUpEditRefresher();
                refresher.LookUpEdit = lookUpEdit;
                InstanceHolder11510.Invoke(refresher.LookUpEdit, new EventHandler(refresher.OnEditValueChanged));
                InstanceHolder0555.Invoke(SentinelHolder086.Invoke(SharedInstanceHolder74.Invoke(refresher.LookUpEdit)), new DevExpress.Data.SelectionChangedEventHandler(refresher.OnSelectionChanged));
            }

            internal bool IsInputContainer(Control control)
            {
                bool result;
                // A control that casts to a grid control or a tree list yields the first
                // constant-derived flag. Any other control yields the second.
                if (GridControlCastHelper.AsGridControl(control) != null || TreeListCast.AsTreeList(control) != null)
                {
                    result = StateCodes.GetConstant(118264) != 0;
                }
                else
                {
                    result = StateCodes.GetConstant(118268) != 0;
                }
                return result;
            }

            internal bool IsEditableContainer(Control control)
            {
                bool result;
                // Follows the same pattern as IsInputContainer, but tests the two find-control
                // casts instead, and each branch reads its own constant.
                if (FindControlCaster.Cast(control) != null || TreeFindControlCast.AsFindControl(control) != null)
                {
                    result = StateCodes.GetConstant(118272) != 0;
                }
                else
                {
                    result = StateCodes.GetConstant(118276) != 0;
                }
                return result;
            }

            internal bool IsImageButton(EditorButton button)
            {
                // The helper's result is cast to int and compared with a constant, so the match
                // depends on that value's numeric code.
                return (int)StaticHolder872.Invoke(button) == StateCodes.GetConstant(118280);
            }

            internal void SetBarVisibility(Bar bar)
            {
                ColorPalette5.Invoke(BarOptionsGetter.Invoke(bar), StateCodes.GetConstant(118284) != 0);
            }

            internal string GetPlaneName(Autodesk.Revit.DB.ReferencePlane plane)
            {
                // GetPlaneName and GetPlaneLabel call the same reader, so for a given plane they
                // return the same string.
                return ReferencePlaneNameReader.Invoke(plane);
            }

            internal int GetPlaneIndex(Autodesk.Revit.DB.ReferencePlane plane)
            {
                // A value is read from the plane and handed to DefinitionAccessor.GetIndex, and
                // that call supplies the returned index.
                return DefinitionAccessor.GetIndex(ConstantHolder632.Invoke(plane));
            }

            internal string GetPlaneLabel(Autodesk.Revit.DB.ReferencePlane plane)
            {
                return ReferencePlaneNameReader.Invoke(plane);
            }

            internal void SetCheckEditChecked(CheckEdit checkEdit)
            {
                // SetCheckEditChecked and ClearCheckEdit call the same setter. They differ only in
                // which constant produces the bool argument.
                SentinelType91.Invoke(checkEdit, StateCodes.GetConstant(118288) != 0);
            }

            internal bool IsCheckEditChecked2(CheckEdit checkEdit)
            {
                return StaticHolder475.Invoke(checkEdit);
            }

            internal void ClearCheckEdit(CheckEdit checkEdit)
            {
                SentinelType91.Invoke(checkEdit, StateCodes.GetConstant(118292) != 0);
            }

            internal bool IsItemUnchecked(CheckedListBoxItem item)
            {
                // The item's state is cast to int and compared with a constant. The result is true
                // only on an exact numeric match.
                return (int)InstanceHolder1244.Invoke(item) == StateCodes.GetConstant(118296);
            }

            internal string GetItemText(CheckedListBoxItem item)
            {
                return RubySummit.Invoke(item);
            }

            internal void CheckItemState(CheckedListBoxItem item)
            {
                // CheckItemState and UncheckItemState use the same setter and pass different
                // constants, each cast to CheckState.
                GlobalSigil.Invoke(item, (CheckState)StateCodes.GetConstant(118300));
            }

            internal void UncheckItemState(CheckedListBoxItem item)
            {
                GlobalSigil.Invoke(item, (CheckState)StateCodes.GetConstant(118304));
            }

            internal string TruncateWithEllipsis(string text, int maxLength)
            {
                // A maxLength of zero returns the text unchanged. For any other value, the text is
                // returned as is unless the test against a resource string passes. In that case
                // the helper receives the text and a fixed constant.
                if (maxLength != 0)
                {
                    if (!PiHolder.Invoke(text, ResourceStrings.GetString(1836)))
                    {
                        return text;
                    }
                    return StaticHolder962.Invoke(text, StateCodes.GetConstant(118308));
                }
                return text;
            }

            internal void OnMessageShowing(object sender, XtraMessageShowingArgs args)
            {
                // The value taken from the args is cast to XtraForm, so a value of any other type
                // throws InvalidCastException. The command argument is passed as null.
                ControlBindings.ShowForm((XtraForm)SelfHolder0184.Invoke(args), (CommandBase2)null, StateCodes.GetConstant(118312) != 0);
            }

            internal IEnumerable<TreeListNode> WalkNodeTree(TreeListNode root)
            {
                TreeListNode node = root;
                Func<TreeListNode, IEnumerable<TreeListNode>> selector = ChildNodesSelector;
                // The selector is built only on a call that finds the field null and is reused
                // after that. SequenceHelpers.Traverse then receives the root and that selector.
                if (selector == null)
                {
                    selector = new Func<TreeListNode, IEnumerable<TreeListNode>>(Instance.GetChildNodes);
                    ChildNodesSelector = selector;
                }
                return SequenceHelpers.Traverse<TreeListNode>(node, selector);
            }

            internal IEnumerable<TreeListNode> GetChildNodes(TreeListNode node)
            {
                // This is the method the cached ChildNodesSelector invokes for each node it is
                // given.
                return StaticHolder0255.Invoke(node);
            }

            internal bool IsNodeSelectable(TreeListNode node)
            {
                return InstanceHolder0797.Invoke(node);
            }

            internal RepositoryItemCheckEdit CreateCheckEdit()
            {
                return Tag13.Call();
            }

            internal RepositoryItemSpinEdit CreateSpinEdit()
            {
                // Each call makes a new repository item and sets one bool option on it from a
                // constant before returning it.
                RepositoryItemSpinEdit b = InstanceHolder0576.Call();
                TypeHolder040.Invoke(b, StateCodes.GetConstant(118316) != 0);
                return b;
            }

            internal RepositoryItemTextEdit CreateTextEdit()
            {
                // CreateTextEdit and CreateNumericTextEdit build the item the same way and set the
                // same option. They differ only in the constant behind the bool.
                RepositoryItemTextEdit b = ConstantHolder37.Call();
                SingletonHolder125.Invoke(b, StateCodes.GetConstant(118320) != 0);
                return b;
            }

            internal RepositoryItemTextEdit CreatePlainTextEdit()
            {
                // CreatePlainTextEdit and CreateReadOnlyTextEdit are built identically, and
                // neither sets any option on the new item.
                return ConstantHolder37.Call();
            }

            internal RepositoryItemMemoExEdit CreateMemoEdit()
            {
                // Returns the newly made memo item with no options set here.
                return InstanceHolder0727.Call();
            }

            internal RepositoryItemTextEdit CreateReadOnlyTextEdit()
            {
                return ConstantHolder37.Call();
            }

            internal RepositoryItemTextEdit CreateNumericTextEdit()
            {
                RepositoryItemTextEdit b = ConstantHolder37.Call();
                SingletonHolder125.Invoke(b, StateCodes.GetConstant(118324) != 0);
                return b;
            }

            internal bool IsValueInList(BaseEdit editor)
            {
                // The editor's text is read once. A new array is built on every call, its two
                // positions are chosen by constants and filled with resource strings, and the
                // result is whether the text matches any entry.
                string b = SheetHolder086.Invoke(editor);
                string[] values = StringArrayFactory.Create(StateCodes.GetConstant(118328));
                values[StateCodes.GetConstant(118332)] = ResourceStrings.GetString(406159);
                values[StateCodes.GetConstant(118336)] = ResourceStrings.GetString(406184);
                return Sequences.IsAnyOf<string>(b, values);
            }
        }

        [Serializable]
        private sealed class CachedKeySelector<TSelection>
        {
            /// <summary>
            /// Static fields of a generic class are separate for each closed type, so every
            /// TSelection gets its own delegate slot and instance.
            /// </summary>
            public static Func<KeyValuePair<TSelection, string>, TSelection> KeyExtractor;
            public static readonly CachedKeySelector<TSelection> Instance = new CachedKeySelector<TSelection>();

            internal TSelection SelectKey(KeyValuePair<TSelection, string> pair)
            {
                // Returns the key and discards the string half of the pair.
                return pair.Key;
            }
        }

        [Serializable]
        private sealed class DateTimeSink<T>
        {
            /// <summary>
            /// There is one slot per T. No line in this file assigns it.
            /// </summary>
            public static Action<T, DateTime> DateTimeAction;
            public static readonly DateTimeSink<T> Instance = new DateTimeSink<T>();

            internal void ApplyDateTime(T target, DateTime b)
            {
            }
        }

        [Serializable]
        private sealed class DoubleSink<T>
        {
            /// <summary>
            /// There is one slot per T. No line in this file assigns it.
            /// </summary>
            public static Action<T, double> DoubleAction;
            public static readonly DoubleSink<T> Instance = new DoubleSink<T>();

            internal void ApplyDouble(T target, double b)
            {
            }
        }

        [Serializable]
        private sealed class DecimalSink<T>
        {
            /// <summary>
            /// There is one slot per T. No line in this file assigns it.
            /// </summary>
            public static Action<T, decimal> DecimalAction;
            public static readonly DecimalSink<T> Instance = new DecimalSink<T>();

            internal void ApplyDecimal(T target, decimal b)
            {
            }
        }

        [Serializable]
        private sealed class IntSink<T>
        {
            /// <summary>
            /// There is one slot per T. No line in this file assigns it.
            /// </summary>
            public static Action<T, int> IntAction;
            public static readonly IntSink<T> Instance = new IntSink<T>();

            internal void ApplyInt(T target, int b)
            {
            }
        }

        [Serializable]
        private sealed class BoolSink<T>
        {
            /// <summary>
            /// There is one slot per T. No line in this file assigns it.
            /// </summary>
            public static Action<T, bool> BoolAction;
            public static readonly BoolSink<T> Instance = new BoolSink<T>();

            internal void ApplyBool(T target, bool b)
            {
            }
        }

        [Serializable]
        private sealed class StringSink<T>
        {
            /// <summary>
            /// There is one slot per T. No line in this file assigns it.
            /// </summary>
            public static Action<T, string> StringAction;
            public static readonly StringSink<T> Instance = new StringSink<T>();

            internal void ApplyString(T target, string b)
            {
            }
        }

        [Serializable]
        private sealed partial class ColumnDelegateCache<T> where T : new()
        {
            /// <summary>
            /// Like the other generic holders, these fields exist once per T. The new() constraint
            /// requires T to have a public parameterless constructor.
            /// </summary>
            public static Func<string, string> StringTransform;
            public static Func<string, bool> StringPredicate;
            public static readonly ColumnDelegateCache<T> Instance = new ColumnDelegateCache<T>();
        }
    }
}
