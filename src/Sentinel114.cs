using System;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class Sentinel114
    {
        internal static Func<ValidatableForm> Get() => DialogCommand.GetNewDialog;
    }
}
