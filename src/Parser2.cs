using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class Parser2
    {
        internal static Entity Invoke(Schema schema) => new Entity(schema);
    }
}
