namespace alleBex
{
    internal static class InstanceHolder0288
    {
        internal static ValidationProvider Invoke(ValidatableForm form) => form.ValidationProvider;
    }
}
