/*
 * Casts the value to a WinForms Control, throwing on mismatch and passing null through.
 */
using System.Windows.Forms;

#nullable disable
namespace alleBex
{
  internal sealed class ControlCast
  {
    internal static Control ToControl(
      object value)
    {
      return (Control) value;
    }
  }
}
