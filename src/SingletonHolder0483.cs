using System;

namespace alleBex
{
    internal static class SingletonHolder0483
    {
        internal static string Call(AppDomain domain) => domain.BaseDirectory;
    }
}
