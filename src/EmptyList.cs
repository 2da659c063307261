/*
 * Holds one shared, read-only EmptyList instance, created when the type initializes.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal sealed class EmptyList
    {
        internal static readonly EmptyList Instance = new EmptyList();
    }
}
