using System;

namespace alleBex
{
    internal static class UserFolderSource
    {
        internal static string Invoke() => Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
    }
}
