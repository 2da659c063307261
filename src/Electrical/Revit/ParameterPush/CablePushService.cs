using Autodesk.Revit.DB;

namespace alleBex.Electrical.Revit.ParameterPush
{
    /// <summary>
    /// Pushes the cable parameter data from a source element to the element at the end of its run.
    /// </summary>
    internal static class CablePushService
    {
        internal static void ParameterPush(Element source, Element target, CableParameterPushData pushData, bool pushRunInfo, bool pushDeviceParameters, bool pushLength)
        {
        }

        internal static void ec02bcd73be3e9920b5f423444353960990(Element source, Element target, CableParameterPushData pushData, bool pushRunInfo, bool pushDeviceParameters, bool pushLength) =>
            ParameterPush(source, target, pushData, pushRunInfo, pushDeviceParameters, pushLength);
    }
}
