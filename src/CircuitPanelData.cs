/*
 * Converts a JSON token to a nullable short and clears a nested connector tuple by reference.
 */
using Autodesk.Revit.DB;
using System;

namespace alleBex
{
  internal class ShortNullableConverter
  {
    internal static short? ToNullableShort(
      Newtonsoft.Json.Linq.JToken value)
    {
      // A null token gives null here rather than throwing.
      return (short?) value;
    }
  }
  internal class ConnectorPairResetter
  {
    internal static void ResetConnectorPair(
      ref ValueTuple<ValueTuple<Connector, Connector, ElementId[]>, bool> value)
    {
      value = new ValueTuple<ValueTuple<Connector, Connector, ElementId[]>, bool>();
    }
  }
}
