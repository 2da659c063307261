/*
 * Holds one shared, read-only DefaultOptions instance, created when the type initializes.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal sealed class DefaultOptions
    {
        protected internal static readonly DefaultOptions Default = new DefaultOptions();
    }
}
