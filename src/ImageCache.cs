using System.Drawing;

namespace alleBex
{
    internal static class ImageCache
    {
        internal static string Get(Color color) => ColorTranslator.ToHtml(color);
    }
}
