using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

namespace alleBex
{
    internal static partial class ControlBindings
    {
        /// <summary>
        /// Shows the value in the editor.
        /// </summary>
        public static void SetEditValue(this BaseEdit @this, object value)
        {
            @this.EditValue = value;
        }

        /// <summary>
        /// Sets the check state without raising the editor's events.
        /// </summary>
        public static void SetCheckedSilently(this CheckEdit @this, bool value)
        {
            @this.Properties.LockEvents();
            try
            {
                @this.Checked = value;
            }
            finally
            {
                @this.Properties.UnLockEvents();
            }
        }

        /// <summary>
        /// Shows the list in the grid; the grid edits the list itself.
        /// </summary>
        public static void BindList<T>(this GridControl @this, BindingList<T> list)
        {
            @this.DataSource = list;
        }

        /// <summary>
        /// Whether either test holds for the value.
        /// </summary>
        public static bool Either<T>(this T value, Func<T, bool> first, Func<T, bool> second) => first(value) || second(value);

        /// <summary>
        /// The value as T; null stays null.
        /// </summary>
        public static T To<T>(this object value) => (T)value;

        /// <summary>
        /// Fills the look-up with the dictionary's entries: each key is the text shown, each value
        /// the value chosen.
        /// </summary>
        public static void TransferValuesFromDictionary<TValue>(this RepositoryItemLookUpEdit @this,
            Dictionary<string, TValue> items, string valueMember = null, string displayMembers = null)
        {
            @this.PopulateLookUpEdit(items.ToDictionary(item => item.Value, item => item.Key), valueMember, displayMembers);
        }
    }
}
