using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace alleBex
{
    /// <summary>
    /// A read-only view of a list; later changes to the list show through it.
    /// </summary>
    internal sealed class ReadOnlyListWrapper<T> : ReadOnlyCollection<T>
    {
        public ReadOnlyListWrapper(IList<T> list)
            : base(list)
        {
        }
    }
}
