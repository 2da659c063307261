/*
 * Holds one shared, read-only DefaultPolicy instance, created when the type initializes.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal sealed class DefaultPolicy
    {
        protected internal static readonly DefaultPolicy Default = new DefaultPolicy();
    }
}
