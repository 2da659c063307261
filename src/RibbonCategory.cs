/*
 * Clears a nullable ushort, narrows an object to string, and casts an object to a Revit
 * RibbonButton.
 */
using Autodesk.Revit.UI;

namespace alleBex 
{
  internal class NullableUShortResetter
  {
    internal static void ResetNullableUShort(ref ushort? value)
    {
      value = new ushort?();
    }
  }
  internal class ObjectAsStringCaster
  {
    internal static string AsString(object value)
    {
      // A boxed number or any other non-string gives null, not its text.
      return value as string;
    }
  }
  internal class ObjectToRibbonButtonCaster
  {
    internal static RibbonButton ToRibbonButton(object value)
    {
      return (RibbonButton) value;
    }
  }
}
