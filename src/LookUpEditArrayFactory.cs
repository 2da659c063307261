/*
 * Allocates a LookUpEdit array of the given length with every slot left null.
 */
using DevExpress.XtraEditors;

#nullable disable
namespace alleBex
{
  internal sealed class LookUpEditArrayFactory
  {
    internal static LookUpEdit[] CreateArray(int length)
    {
      return new LookUpEdit[length];
    }
  }
}
