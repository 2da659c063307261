using System.Collections.Generic;

namespace alleBex
{
    internal static class SecurityPolicy
    {
        internal static Dictionary<bool?, string> CreateChoices() => new Dictionary<bool?, string>();
    }
}
