using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.Electrical.Cables
{
    /// <summary>
    /// A conductor table: its entries in order.
    /// </summary>
    internal class NamedDataList<T> : List<T> where T : NamedData
    {
        /// <summary>
        /// The first entry of the name; null when the table holds none.
        /// </summary>
        public T GetDataByName(string name) => this.FirstOrDefault(item => item.Name == name);
    }
}
