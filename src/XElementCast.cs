/*
 * Casts the value to an XElement, throwing on mismatch and passing null through.
 */
using System.Xml.Linq;

#nullable disable
namespace alleBex
{
  internal sealed class XElementCast
  {
    internal static XElement ToXElement(
      object value)
    {
      return (XElement) value;
    }
  }
}
