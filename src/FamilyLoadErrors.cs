using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// Collects the messages of a family load that failed.
    /// </summary>
    internal sealed class FamilyLoadErrors
    {
        public List<string> Messages { get; } = new List<string>();
    }
}
