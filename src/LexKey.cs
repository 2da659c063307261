namespace alleBex
{
    internal enum LexKey
    {
        StartDate,
        FinishDate,
        SystemName,
        CircuitNumber,
        CircuitDescription,
        ConduitRunID,
        Material,
        Insulation,
        DistributionSystem,
        CircuitAmperage,
        CircuitWireType,
        Pairs,
        PipeSize
    }
}
