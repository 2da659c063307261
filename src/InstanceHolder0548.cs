using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class InstanceHolder0548
    {
        internal static SpoolCommandBase GetCommand(Application.ConfigurationFactory factory) => factory.CreateSpoolingProfile();
    }
}
