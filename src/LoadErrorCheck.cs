using System.Linq;

namespace alleBex
{
    internal static class LoadErrorCheck
    {
        internal static bool HasErrors(FamilyLoadErrors loadErrors) => loadErrors.Messages.Any();
    }
}
