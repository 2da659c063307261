using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class RenumberConfiguration
    {
        internal static string[] GetStringArray(string value) => (value ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(part => part.Trim()).ToArray();
        internal static string GetStringArray(IEnumerable<string> values) => string.Join(", ", values);
    }
}
