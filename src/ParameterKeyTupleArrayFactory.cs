using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterKeyTupleArrayFactory
    {
        internal static ValueTuple<UnitTypeMap, StorageType, ItemGroup>[] CreateArray(int length) => new ValueTuple<UnitTypeMap, StorageType, ItemGroup>[length];
    }
}
