/*
 * Declares two sealed classes, each holding one static read-only field typed as itself.
 */
namespace alleBex
{
    internal sealed class SentinelHolderZero
    {
        protected internal static readonly SentinelHolderZero Sentinel;
    }

    internal sealed class SentinelHolderOne
    {
        protected internal static readonly SentinelHolderOne Sentinel;
    }
}
