using System;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class Setting
    {
        internal static void Invoke(ValidatableForm form, EventHandler handler) => form.Shown += handler;

        internal static void AddHandler(ValidatableForm form, EventHandler handler) => form.Shown += handler;
    }
}
