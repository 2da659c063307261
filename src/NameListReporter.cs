using System;
using System.Diagnostics;

namespace alleBex
{
    internal static class NameListReporter
    {
        internal static void Report(string[] names) => Debug.WriteLine(string.Join(Environment.NewLine, names));
    }
}
