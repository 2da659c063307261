#nullable disable
namespace alleBex
{
  // The first commit hides these values; they are not recovered: every call yields its type's default.
  internal sealed class CommandResources
  {
    internal static string ClearanceZonesIconResourceAssemblyName() => "";
    internal static string ClearanceZonesSelectElementsPrompt() => "";
    internal static string ClearanceZonesSelectEndElementPrompt() => "";
    internal static string ClearanceZonesSelectPathElementPrompt() => "";
    internal static string ClearanceZonesSelectStartElementPrompt() => "";
    internal static string MoveProtectiveDeviceClearanceZonesButtonText() => "";
    internal static string MoveProtectiveDeviceClearanceZonesIndividuallyButtonText() => "";
    internal static string MoveProtectiveDeviceClearanceZonesIndividuallyInternalName() => "";
    internal static string MoveProtectiveDeviceClearanceZonesIndividuallyTooltipText() => "";
    internal static string MoveProtectiveDeviceClearanceZonesInternalName() => "";
    internal static string MoveProtectiveDeviceClearanceZonesTooltipText() => "";
  }
}
