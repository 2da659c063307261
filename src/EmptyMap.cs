/*
 * Holds a shared EmptyMap instance and a factory that builds a new NameResolver.Selector on every
 * call.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal sealed class EmptyMap
    {
        internal static readonly EmptyMap Instance = new EmptyMap();

        internal static NameResolver.Selector CreateSelector() => new NameResolver.Selector();
    }
}
