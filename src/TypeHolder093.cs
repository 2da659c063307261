using System;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class TypeHolder093
    {
        internal static ValidatableForm Invoke(Func<ValidatableForm> getNewDialog) => getNewDialog();
    }
}
