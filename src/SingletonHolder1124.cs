using System;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class SingletonHolder1124
    {
        internal static void Invoke(ValidatableForm form, Action onClosed) => form.FormClosed += (sender, e) => onClosed();
    }
}
