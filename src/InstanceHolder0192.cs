using alleBex.Core.Revit;

namespace alleBex
{
    internal static class InstanceHolder0192
    {
        internal static void Call(ValidatableForm form) => form.Close();
    }
}
