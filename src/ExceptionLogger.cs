using System;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class ExceptionLogger
    {
        internal static void Log(Exception ex) => ProjectData.SetProjectError(ex);
    }
}
