/*
 * Allocates a GroupControl array of the given length; every slot stays null until filled.
 */
using DevExpress.XtraEditors;

#nullable disable
namespace alleBex
{
  internal sealed class GroupControlArrayFactory
  {
    internal static GroupControl[] CreateArray(
      int length)
    {
      return new GroupControl[length];
    }
  }
}
