namespace alleBex.Core.Revit.Electrical.Cables
{
    /// <summary>
    /// The conductor library: its core types and conductor materials.
    /// </summary>
    internal static class ConductorDatabase
    {
        public static NamedDataList<ConductorCoreData> CoreSpecificationData { get; } = new NamedDataList<ConductorCoreData>();

        public static NamedDataList<ConductorMaterialData> MaterialSpecificationData { get; } = new NamedDataList<ConductorMaterialData>();
    }
}
