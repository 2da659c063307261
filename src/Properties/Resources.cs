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

        private sealed class NullResourceManager : ResourceManager
        {
            internal static readonly NullResourceManager Instance = new NullResourceManager();

            public override object GetObject(string name) => null;

            public override string GetString(string name) => "";
        }
    }
}
