/*
 * Holds one shared, read-only DefaultLayout instance, created when the type initializes.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal sealed class DefaultLayout
    {
        protected internal static readonly DefaultLayout Default = new DefaultLayout();
    }
}
