/*
 * Allocates an object array of the given length, with every slot null.
 */
namespace alleBex
{
  internal class ObjectArrayFactory
  {
    internal static object[] CreateObjectArray(int value)
    {
      return new object[value];
    }
  }
}
