using System.Drawing;
using System.IO;

namespace alleBex
{
    internal static class Sentinel080
    {
        internal static Image Get(Stream stream) => Image.FromStream(stream);
        internal static Image Call(Stream stream) => Image.FromStream(stream);
        internal static Image ToImage(Stream stream) => Image.FromStream(stream);
    }
}
