using alleBex.Core.Revit;

namespace alleBex
{
    internal static class InstanceHolder0288
    {
        internal static Validator Invoke(ValidatableForm form) => form.Validator;
    }
}
