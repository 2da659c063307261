using System;

namespace alleBex
{
    internal static class FilterChain
    {
        internal static string Invoke() => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
    }
}
