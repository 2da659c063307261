/*
 * Holds one shared, read-only EmptyQueue instance, created when the type initializes.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal sealed class EmptyQueue
    {
        internal static readonly EmptyQueue Instance = new EmptyQueue();
    }
}
