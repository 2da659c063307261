using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Electrical.Cables
{
    /// <summary>
    /// A cable core type of the conductor library.
    /// </summary>
    internal sealed class ConductorCoreData : NamedData
    {
        /// <summary>
        /// The cable type as written to the sheet: the core type and the conductor material.
        /// </summary>
        public string getDescription(Document document, string language, ConductorMaterialData material) =>
            material == null ? Name : Name + " " + material.Name;
    }
}
