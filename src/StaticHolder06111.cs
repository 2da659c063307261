using System;

namespace alleBex
{
    internal static class StaticHolder06111
    {
        internal static string Invoke() => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        internal static string Get() => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
    }
}
