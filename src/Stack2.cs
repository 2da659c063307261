using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// The tooltips of commands, kept by command name for the session; the first tooltip given
    /// for a name stays.
    /// </summary>
    internal static class Stack2
    {
        private static readonly Dictionary<string, string> toolTips = new Dictionary<string, string>();

        internal static string Get(string name, string toolTip)
        {
            if (!toolTips.TryGetValue(name, out string value))
            {
                value = toolTip;
                toolTips[name] = value;
            }
            return value;
        }
    }
}
