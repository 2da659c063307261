using Autodesk.Windows;

namespace alleBex
{
    internal static class InstanceHolder1178
    {
        internal static RibbonControl Get() => ComponentManager.Ribbon;
    }
}
