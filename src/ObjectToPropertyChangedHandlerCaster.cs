/*
 * Casts an object to a PropertyChangedEventHandler delegate; null passes through as null, and any
 * other delegate type throws.
 */
using alleBex.Core.Revit.SystemFamilies.Forms;
using System.ComponentModel;

namespace alleBex
{
  internal class ObjectToPropertyChangedHandlerCaster
  {
    internal static PropertyChangedEventHandler ToPropertyChangedHandler(
      object value)
    {
      return (PropertyChangedEventHandler) value;
    }
  }
}
