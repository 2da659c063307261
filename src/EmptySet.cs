/*
 * Holds one shared, read-only EmptySet instance, created when the type initializes.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal sealed class EmptySet
    {
        internal static readonly EmptySet Instance = new EmptySet();
    }
}
