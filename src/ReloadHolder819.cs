using System;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class ReloadHolder819
    {
        internal static Action Invoke(ValidatableForm form) => form.RefreshView;
    }
}
