using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DomainGetter
    {
        internal static Domain Invoke(Connector connector) => connector.Domain;
    }
}
