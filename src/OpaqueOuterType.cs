using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// A startup component for which the add-in holds no code: it starts nothing.
    /// </summary>
    internal sealed class OpaqueOuterType : IAddinLifecycle
    {
        public bool TryStart(UIControlledApplication application)
        {
            return false;
        }

        public void Stop(UIControlledApplication application)
        {
        }
    }
}
