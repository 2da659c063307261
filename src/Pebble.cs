using alleBex.Core.Revit;

namespace alleBex
{
    internal static class Pebble
    {
        internal static bool Invoke(ValidatableForm form) => form.RequiresValidation;
    }
}
