/*
 * Narrows an object to IList, so arrays and List<T> pass and other objects give null.
 */
namespace alleBex
{
  internal class ObjectAsIListCaster
  {
    internal static System.Collections.IList AsIList(object value)
    {
      return value as System.Collections.IList;
    }
  }
}
