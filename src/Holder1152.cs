using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class Holder1152
    {
        internal static bool IsThreeWireDeviceConnector(Connector connector) => connector.ElectricalSystemType == ElectricalSystemType.PowerCircuit;

        internal static bool GetFlag(Connector connector) => connector.IsConnected;
    }
}
