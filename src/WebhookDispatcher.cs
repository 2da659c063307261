using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class WebhookDispatcher
    {
        internal static UV Get(UV uv, double divisor) => uv.Divide(divisor);
    }
}
