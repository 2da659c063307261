/*
 * Returns the value as an XtraInputBoxForm, or null when it is not one.
 */
using DevExpress.XtraEditors;

#nullable disable
namespace alleBex
{
  internal sealed class InputBoxFormCast
  {
    internal static XtraInputBoxForm AsInputBoxForm(
      object value)
    {
      return value as XtraInputBoxForm;
    }
  }
}
