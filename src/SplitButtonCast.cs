/*
 * Returns the value as a Revit UI SplitButton, or null when it is not one.
 */
using Autodesk.Revit.UI;

#nullable disable
namespace alleBex
{
  internal sealed class SplitButtonCast
  {
    internal static SplitButton AsSplitButton(object value)
    {
      return value as SplitButton;
    }
  }
}
