/*
 * Returns the RunData of a ParameterEntry through a static accessor, beside two static fields
 * typed as the class itself.
 */
namespace alleBex
{
    internal sealed class RegistryHolder2
    {
        internal static readonly RegistryHolder2 Instance;

        protected internal static readonly RegistryHolder2 ProtectedInstance;

        internal static Electrical.Revit.ParameterPush.ParameterPushRunData Invoke(ParameterEntry entry) => entry.RunData;
    }
}
