using System;

namespace alleBex
{
    internal static class SingletonHolder0187
    {
        internal static string Get(Environment.SpecialFolder folder) => Environment.GetFolderPath(folder);
    }
}
