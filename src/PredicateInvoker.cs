using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PredicateInvoker
    {
        internal static bool Invoke(Func<Parameter, bool> filter, Parameter parameter) => filter(parameter);
    }
}
