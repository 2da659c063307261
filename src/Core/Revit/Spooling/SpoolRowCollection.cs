using System.ComponentModel;

namespace alleBex.Core.Revit.Spooling
{
    /// <summary>
    /// The rows of a spool grid, one per spool.
    /// </summary>
    internal sealed class SpoolRowCollection<T> : BindingList<T>
    {
    }
}
