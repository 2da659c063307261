namespace alleBex
{
    internal static class AvatarFactory
    {
        internal static UnitTypeMap Get(ControlBinding binding) => binding.Unit;
    }
}
