using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ScheduleSheetInstanceTypeRef
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ScheduleSheetInstance).TypeHandle;
    }
}
