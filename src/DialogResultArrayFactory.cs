/*
 * Allocates a DialogResult array whose elements all start as DialogResult.None, the zero value.
 */
using System.Windows.Forms;

#nullable disable
namespace alleBex
{
  internal sealed class DialogResultArrayFactory
  {
    internal static DialogResult[] CreateArray(
      int length)
    {
      return new DialogResult[length];
    }
  }
}
