using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MepCurveHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(MEPCurve).TypeHandle;
    }
}
