#nullable disable
namespace alleBex
{
  // The first commit hides this value; it is not recovered: every key yields its type's default.
  internal sealed class AlignRunText
  {
    internal static string ContinuousPromptSuffix() => "";
    internal static string InvalidEdgeMessage() => "";
    internal static string InvalidRunsMessage() => "";
    internal static string NoRunsSelectedMessage() => "";
    internal static string SelectAlignmentSourcePrompt() => "";
    internal static string SelectEdgePrompt() => "";
    internal static string SelectReferencePlanePrompt() => "";
    internal static string SelectRunsPrompt() => "";
    internal static string SelectSpacingSourcePrompt() => "";
    internal static string SpacingFailedMessage() => "";
  }
}
