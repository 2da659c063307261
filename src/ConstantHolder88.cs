#nullable disable
namespace alleBex
{
  // The first commit hides this value; it is not recovered: every key yields its type's default.
  internal sealed class ConstantHolder88
  {
    internal static string Create() => "";
    internal static System.Drawing.Color Get() => default(System.Drawing.Color);
  }
}
