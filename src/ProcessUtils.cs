using System.Diagnostics;

namespace alleBex
{
    internal static class ProcessUtils
    {
        internal static Process StartProcessInfo(string fileName) => Process.Start(fileName);
    }
}
