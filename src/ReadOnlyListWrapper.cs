using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace alleBex
{
    internal sealed class ReadOnlyListWrapper<T> : ReadOnlyCollection<T>
    {
    }
}
