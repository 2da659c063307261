/*
 * Helpers for INamedColor items. One joins their names into a single prefixed string, and the
 * other binds a DevExpress lookup editor to a list of them.
 */
using alleBex.Core.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

#nullable disable
namespace alleBex
{
  internal static class StatusExtensions
  {
    internal static string JoinNames(
      this IEnumerable<INamedColor> source,
      string prefix = null)
    {
      string names = source.Select<INamedColor, string>((Func<INamedColor, string>) (x => x.Name)).Implode<string>(", ");
      // An empty join yields null rather than the bare prefix.
      if (!string.IsNullOrEmpty(names))
        return string.Concat(prefix, names);
      return (string) null;
    }

    internal static void ConfigureLookUpEdit<T>(
      this RepositoryItemLookUpEdit sourceLookUp,
      BindingList<T> source,
      DevExpress.XtraGrid.Columns.GridColumn sourceColumn)
      where T : INamedColor
    {
      sourceLookUp.DataSource = (object) source;
      sourceLookUp.AllowNullInput = DefaultBoolean.True;
      sourceLookUp.NullText = "";
      sourceLookUp.NullValuePrompt = sourceLookUp.NullText;
      // Display and value use the same field, so the stored value is the text that is shown.
      sourceLookUp.DisplayMember = sourceColumn.FieldName;
      sourceLookUp.ValueMember = sourceColumn.FieldName;
      // Cleared first so repeated calls leave a single dropdown column, captioned like the grid
      // column.
      sourceLookUp.Columns.Clear();
      sourceLookUp.Columns.Add(new LookUpColumnInfo(sourceColumn.FieldName, sourceColumn.Caption));
    }
  }
}
