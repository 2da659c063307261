using System.Drawing;
using System.Resources;

namespace alleBex.Properties
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal sealed class Resources
    {
        internal static ResourceManager ResourceManager => NullResourceManager.Instance;
        internal static Image Star => null;
        internal static Image Star_Greyscale => null;
        internal static string InvalidValueMessage => "";
        internal static string MinimumGapMessage => "";
        internal static string PlaceSleevesCommand_ButtonText => "";
        internal static string PlaceSleevesCommand_InContextResourceString => "";
        internal static string PlaceSleevesCommand_AssemblyDescription => "";
        internal static string TaRevitSleeveName => "";
        internal static string LargeImage => "";
        internal static string alleBex_Revit_Sleeve_Placement_Title_Text => "";
        internal static string PlaceSleevesManualCommand_ButtonText => "";
        internal static string PlaceSleevesManualCommand_InContextResourceString => "";
        internal static string PlaceSleevesManualCommand_AssemblyDescription => "";
        internal static string Offset => "";

        private sealed class NullResourceManager : ResourceManager
        {
            internal static readonly NullResourceManager Instance = new NullResourceManager();

            public override object GetObject(string name) => null;

            public override string GetString(string name) => "";
        }
    }
}
