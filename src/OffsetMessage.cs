/*
 * Pairs a RunStatus result with a text message as one value.
 */
namespace alleBex
{
    /// <summary>
    /// Record equality compares both values, so matching pairs compare equal.
    /// </summary>
    internal sealed record OffsetMessage(RunStatus OffsetResult, string Message);
}
