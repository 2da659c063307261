using System;

namespace alleBex
{
    internal static class InstanceHolder0836
    {
        internal static Exception ecba29fe325bd10ea72a42ee8b30aed8440(string message) => new Exception(message);
    }
}
