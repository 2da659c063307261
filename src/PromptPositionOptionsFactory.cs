using System.Collections.Generic;

namespace alleBex
{
    internal static class PromptPositionOptionsFactory
    {
        internal static Dictionary<SelectionPromptPositionOptions, string> Get() => new Dictionary<SelectionPromptPositionOptions, string>();
    }
}
