using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace alleBex.Core.Revit.Settings
{
    internal sealed class SingleItemList<T> : ReadOnlyCollection<T>
    {
    }
}
