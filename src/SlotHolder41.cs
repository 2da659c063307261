using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder41
    {
        internal static int Invoke(FaceArray faces) => faces.Size;
    }
}
