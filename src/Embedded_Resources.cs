using System.IO;

namespace alleBex
{
    /// <summary>
    /// The add-in's embedded resource folders.
    /// </summary>
    internal static class Embedded_Resources
    {
        internal static class Images
        {
            /// <summary>
            /// The image of the given file name in the embedded images folder; null when it is not
            /// embedded.
            /// </summary>
            internal static Stream GetResource(string name) =>
                DataStore.GetResource(typeof(Images).Assembly, string.Concat(typeof(Embedded_Resources).FullName, ".", nameof(Images), ".", name));
        }
    }
}
