/*
 * Allocates a RenumberCollectionMode array whose elements all start at the enum's zero value.
 */
using alleBex.Core.Revit.Renumber;

#nullable disable
namespace alleBex
{
  internal sealed class RenumberModeArrayFactory
  {
    internal static RenumberCollectionMode[] CreateArray(
      int length)
    {
      return new RenumberCollectionMode[length];
    }
  }
}
