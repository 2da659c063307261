namespace alleBex.Core.Revit.Electrical.Cables
{
    internal enum ConductorMaterialTypes
    {
        Copper,
        Aluminium
    }
}
