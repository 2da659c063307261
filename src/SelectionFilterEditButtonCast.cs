/*
 * Returns the value as a RepositoryItemSelectionFilterEditButton, or null when it is any other
 * type, so callers can test the result before use.
 */
using alleBex.Core.Revit.SelectionFilter;

#nullable disable
namespace alleBex
{
  internal sealed class SelectionFilterEditButtonCast
  {
    internal static RepositoryItemSelectionFilterEditButton AsSelectionFilterEditButton(
      object value)
    {
      return value as RepositoryItemSelectionFilterEditButton;
    }
  }
}
