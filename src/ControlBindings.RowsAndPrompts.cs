/*
 * Extension helpers for DevExpress editors and grids: they bind a formatted tooltip built from
 * another control's text, read selected or focused grid rows, read and set the checked items of a
 * checked combo box, and show input boxes. ShowDictionaryInputBox forwards to ShowComboInputBox,
 * which maps the typed or picked text back to a dictionary key. PromptUntilValid keeps asking
 * until the response matches a confirmation text or the box is cancelled.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static partial class ControlBindings
    {
        /// <summary>
        /// The format string is read from sourceControl, so the same control can pass itself as
        /// both target and source. The current value is validated only when the two differ, and the
        /// tooltip controller is attached before the formatted text is bound.
        /// </summary>
        public static void SetFormattedToolTip(
            this BaseControl control,
            ToolTipController toolTipController, BaseControl sourceControl,
            params string[] args)
        {
            if (control != sourceControl)
                TextUtilities.Validate(
                    EnablementReader.Invoke(
                        control));
            StaticHolder1017.Invoke(
                control, toolTipController);
            var target = control;
            var format = EnablementReader.Invoke(
                sourceControl);
            object[] formatArgs = args;
            
            EnablementBinder.Invoke(target,
                GridColumnValueFactory.Call(format, formatArgs));
        }

        /// <summary>
        /// The same for buttons, which take their tooltip format from another button.
        /// </summary>
        public static void SetFormattedToolTip(
            this SimpleButton control,
            ToolTipController toolTipController, SimpleButton sourceControl,
            params string[] args)
        {
            // This check is skipped when the button is its own source, because its current tooltip
            // is then the format itself.
            if (control != sourceControl)
                TextUtilities.Validate(control.ToolTip);
            control.ToolTipController = toolTipController;
            EnablementBinder.Invoke(control,
                GridColumnValueFactory.Call(sourceControl.ToolTip, args));
        }

        /// <summary>
        /// Only views that GridViewCaster2 turns into a grid view yield selected handles; a null
        /// selection and any other view both become an empty array, and IsDataRow then filters
        /// whatever is left.
        /// </summary>
        public static IEnumerable<int> GetDataRowHandles(this ColumnView view)
        {
            return (GridViewCaster2.AsGridView(
                        view) is { } key
                    ? view.GetSelectedRows() ?? Array.Empty<int>()
                    : Array.Empty<int>())
                .Where(view.IsDataRow);
        }

        /// <summary>
        /// The reader's View must be set before GetRow runs. Grid views go through the IsDataRow
        /// filter above, while other views map every selected handle unfiltered.
        /// </summary>
        public static IEnumerable<TRow> GetDataRows<TRow>(this ColumnView view)
        {
            var reader = new ColumnRowReader<TRow>();
            reader.View = view;
            return (GridViewCaster2.AsGridView(
                        reader.View) is { } gridView
                    ? gridView.GetDataRowHandles()
                    : reader.View.GetSelectedRows())
                .Select(reader.GetRow);
        }
        
        /// <summary>
        /// Returns default both when the first check reports true for the handle from
        /// StaticHolder066 and when the fetched object is not a TRow, so callers cannot tell the
        /// two cases apart.
        /// </summary>
        public static TRow GetFocusedRow<TRow>(this GridView gridView)
        {
            if (InstanceHolder0410.Invoke(gridView,
                    StaticHolder066.Invoke(gridView)))
                return default;
            return SingletonHolder0379.Invoke(
                gridView,
                StaticHolder066.Invoke(
                    gridView)) is TRow result
                ? result
                : default;
        }

        public static IEnumerable<string> GetCheckedItemTexts(
            this RepositoryItemCheckedComboBoxEdit edit)
        {
            // Items whose Value is not a string still appear in the result, as null.
            return SingletonHolder04710.Invoke(
                    edit)
                .Where(static itemCheckedListBoxItem => itemCheckedListBoxItem!.CheckState == CheckState.Checked).Select<CheckedListBoxItem, string>(static item => item.Value as string);
        }
        
        /// <summary>
        /// A null values sequence is treated as an empty set, so the filtered pass then matches
        /// whatever CheckedItemFilter accepts for no names.
        /// </summary>
        public static void SetCheckedItems(
            this RepositoryItemCheckedComboBoxEdit edit,
            IEnumerable<string> values, bool resetAll)
        {
            var filter = new CheckedItemFilter();
            filter.SelectedNames = Sequences.ToSet<string>(values ?? Array.Empty<string>());
            // The reset pass runs over every item first, so for items the filter matches, the
            // state set by the second pass is the one that stays.
            if (resetAll)
                SequenceHelpers.ForEach<CheckedListBoxItem>(
                    SingletonHolder04710.Invoke(edit),
                    CachedDelegates.Instance.CheckItemState);
            SequenceHelpers.ForEach<CheckedListBoxItem>(
                SingletonHolder04710.Invoke(edit)
                    .Where<CheckedListBoxItem>(filter.Matches),
                CachedDelegates.Instance.UncheckItemState);
        }

        /// <summary>
        /// The separator array gets one slot filled from the edit before splitting, and each
        /// resulting part is passed through TruncateWithEllipsis.
        /// </summary>
        public static IEnumerable<string> SplitValues(this RepositoryItemCheckedComboBoxEdit edit, string value)
        {
            var text = value;
            var separators = CharArrayFactory.NewCharArray(
                StateCodes.GetConstant(1300));
            separators[StateCodes.GetConstant(1304)] =
                SingletonHolder00911.Invoke(
                    edit);
            var parts = DelayedCallbackQueue.Invoke(text, separators,
                (StringSplitOptions)StateCodes.GetConstant(1308));
            return parts.Select<string, string>(CachedDelegates.Instance.TruncateWithEllipsis);
        }

        /// <summary>
        /// Each index from Holder91 is turned into display text by the list box's GetItemText.
        /// </summary>
        public static IEnumerable<string> GetAllItemTexts(
            this CheckedListBoxControl listBox)
        {
            return Holder91.Invoke(listBox)
                .Select<int, string>(listBox.GetItemText);
        }

        /// <summary>
        /// A null choices dictionary is replaced by an empty one. With choices, the editor's items
        /// are filled with the dictionary values and its text style is set; without them, the
        /// editor is set up through the other branch.
        /// </summary>
        public static TKey ShowComboInputBox
            <TKey>(IWin32Window owner, Stream imageStream, string caption,
                string prompt, string title, string defaultResponse,
                Dictionary<TKey, string> choices, TKey defaultValue = default)
        {
            var handler = new MessageBoxHandler<TKey>();
            handler.ImageStream = imageStream;
            handler.Caption = caption;
            choices ??= new Dictionary<TKey, string>();
            var args = StaticHolder1156.Call(owner, prompt, title, defaultResponse);
            var editor = StaticHolder0892.Call();
            if (choices.Any())
            {
                var items = StaticHolder59.Invoke(
                    Holder72.Invoke(editor));
                object[] values = choices.Values.ToArray();
                SelfHolder1164.Invoke(items, values);
                Ivory.Invoke(
                    Holder72.Invoke(editor),
                    (TextEditStyles)StateCodes.GetConstant(1312)
                );
            }
            else
            {
                StaticHolder126.Invoke(InstanceHolder1212.Invoke(Holder72.Invoke(editor)));
            }

            InstanceHolder0823.Invoke(args, editor);
            // The handler holds the image stream and caption, and is hooked in so they can be
            // applied when the box is shown.
            SharedHolder0912.Invoke(args, handler.OnMessageShowing);

            // The raw response is stored on the handler before lookup, because the key filter
            // below runs through the handler's HasMatchingValue. With no choices the response is
            // cast straight to TKey. Otherwise the first matching key in dictionary enumeration
            // order wins, and defaultValue is used when none matches.
            handler.Key = SentinelHolder115.Call(args);
            return handler.Key is null
                ? defaultValue
                : Sequences.None(choices)
                    ? (TKey)handler.Key
                    : choices
                        .Where(handler.HasMatchingValue)
                        .Select(CachedKeySelector<TKey>.Instance.SelectKey)
                        .DefaultIfEmpty(defaultValue).FirstOrDefault();
        }

        /// <summary>
        /// If selectedKey is absent, TryGetValue leaves defaultResponse null. A null selectedKey
        /// makes Dictionary throw ArgumentNullException.
        /// </summary>
        public static TKey ShowDictionaryInputBox<TKey>(
            this Dictionary<TKey, string> choices,
            IWin32Window owner, Stream imageStream,
            string caption, string prompt,
            string title, TKey selectedKey,
            TKey defaultValue)
        {
            choices.TryGetValue(selectedKey, out var defaultResponse);
            return ShowComboInputBox
            (
                owner, imageStream, caption,
                prompt, title, defaultResponse, choices,
                defaultValue
            );
        }

        public static bool PromptUntilValid(IWin32Window owner, string title,
            string message, string confirmText = null)
        {
            // A null confirmText falls back to a default, so the comparison below always has a
            // text to match.
            confirmText ??= StaticHolder715.Call();

            while (true)
            {
                // Fresh arguments are built on every pass, so each retry shows a new box with the
                // same title and message.
                var args = InputBoxArgsFactory.Call(null, null, null,
                    null, null, null,
                    StateCodes.GetConstant(1316),
                    (DefaultBoolean)StateCodes.GetConstant(1320),
                    (MessageBeepSound)StateCodes.GetConstant(1324));

                StaticHolder11313.Invoke(args, owner);

                StaticHolder652.Invoke(args, title);

                // The prompt body combines the message, two resource strings, Sorter's result and
                // confirmText into one text.
                var parts = StringArrayFactory.Create(StateCodes.GetConstant(1328));
                parts[StateCodes.GetConstant(1332)] = message;
                parts[StateCodes.GetConstant(1336)] = ResourceStrings.Get(1223);
                parts[StateCodes.GetConstant(1340)] = Sorter.Call();
                parts[StateCodes.GetConstant(1344)] = ResourceStrings.Get(1836);
                parts[StateCodes.GetConstant(1348)] = confirmText;
                SelfHolder1023.Invoke(args, SelfHolder056.Call(parts));

                SharedInstanceHolder114.Invoke(args, "");

                SharedHolder0912.Invoke(args, CachedDelegates.Instance.OnMessageShowing);

                var result = SentinelHolder115.Call(args);

                // A null result (the box dismissed) ends the loop. A response that equals
                // confirmText after InstanceHolder723 ends it too. Each of these exits returns a
                // boolean taken from a state-code comparison.
                switch (result)
                {
                    case null:
                        return StateCodes.GetConstant(1352) != 0;
                    case var value when TextUtilities.AreEqual(InstanceHolder723.Invoke(StringCaster.CastToString(value)), confirmText):
                        return StateCodes.GetConstant(1356) != 0;
                    default:
                        // Any other response shows a message and the loop asks again.
                        MessageDialog.Show(SingletonHolder0269.Call(), MessageIcons.Value);
                        break;
                }
            }
        }
    }
}
