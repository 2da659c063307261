using System.Drawing;

namespace alleBex
{
    internal static class ImageConversion
    {
        internal static byte[] ToByteArray(Image image) => (byte[])new ImageConverter().ConvertTo(image, typeof(byte[]));
    }
}
