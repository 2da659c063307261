using System;

namespace alleBex
{
    internal static class StaticHolder632
    {
        internal static void Invoke(SqlDatabase database) => GC.SuppressFinalize(database);
    }
}
