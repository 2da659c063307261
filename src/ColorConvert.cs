using System.Drawing;

namespace alleBex
{
    internal static class ColorConvert
    {
        internal static string ToString(Color color) => ColorTranslator.ToHtml(color);
        internal static Color ToColor(string value) => ColorTranslator.FromHtml(value);
    }
}
