using System.IO;

namespace alleBex
{
    internal static class EbonyCompass
    {
        internal static void ec843db10215560ed680d2d50c030093fc0(TextReader textReader) => textReader.Dispose();
    }
}
