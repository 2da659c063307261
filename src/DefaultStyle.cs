/*
 * Holds one shared, read-only DefaultStyle instance, created when the type initializes.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal sealed class DefaultStyle
    {
        protected internal static readonly DefaultStyle Default = new DefaultStyle();
    }
}
