using Autodesk.Revit.DB;

namespace alleBex.Electrical.Revit.ParameterPush
{
    /// <summary>
    /// Stands for the push of the cable parameter data from a source element to the element at the end
    /// of its run. The first commit holds no code for that push (no file reads a member of
    /// <see cref="CableParameterPushData"/>), so ParameterPush is empty and pushes nothing.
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
