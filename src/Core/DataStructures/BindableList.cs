using System.Collections.Generic;
using System.ComponentModel;

namespace alleBex.Core.DataStructures
{
    /// <summary>
    /// A list that a grid or tree binds to and that reports its changes to it.
    /// </summary>
    internal class BindableList<T> : BindingList<T>
    {
        public BindableList()
        {
        }

        public BindableList(IList<T> items)
            : base(items)
        {
        }
    }
}
