/*
 * One shared reference of this sealed type; protected internal reduces to internal.
 */
namespace alleBex
{
    internal sealed class HolderNovember
    {
        protected internal static readonly HolderNovember Shared;
    }
}
