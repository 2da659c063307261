/*
 * Declares a filter over values of type T that pairs a grid column with value-label entries and a
 * match test.
 */
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    internal interface IValueFilter<T>
    {
        GridColumn Column { get; }

        KeyValuePair<T, string>[] Entries { get; }

        bool Matches(T value);
    }
}
