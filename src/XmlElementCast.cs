/*
 * Casts the value to an XmlElement, throwing on mismatch and passing null through.
 */
using System.Xml;

#nullable disable
namespace alleBex
{
  internal sealed class XmlElementCast
  {
    internal static XmlElement ToXmlElement(
      object value)
    {
      return (XmlElement) value;
    }
  }
}
