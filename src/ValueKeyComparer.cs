/*
 * Compares two ProximityHit values with the == operator as ProximityHit defines or inherits it.
 */
#nullable disable
namespace alleBex
{
  internal sealed class ValueKeyComparer
  {
    internal static bool AreEqual(
      ProximityHit a,
      ProximityHit b)
    {
      return a == b;
    }
  }
}
