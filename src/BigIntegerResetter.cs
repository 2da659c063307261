/*
 * Sets a BigInteger passed by reference back to zero in place.
 */
namespace alleBex
{
  internal class BigIntegerResetter
  {
    internal static void ResetBigInteger(ref System.Numerics.BigInteger value)
    {
      value = new System.Numerics.BigInteger();
    }
  }
}
