using System;
using Microsoft.VisualBasic;

namespace alleBex
{
    /// <summary>
    /// A child of a COM node (such as a worksheet of a workbook), named by its COM Name property.
    /// </summary>
    internal sealed class ComItem
    {
        internal ComItem(ref ComNode parent, ref object comObject, string key)
        {
            Parent = parent;
            ComObject = comObject;
            Key = key;
        }

        public ComNode Parent { get; }

        public object ComObject { get; }

        public string Key { get; }

        public object Value => ComObject;

        public bool IsNull => ComObject == NullSentinel3.Value;

        public string Name
        {
            get => Convert.ToString(Interaction.CallByName(ComObject, nameof(Name), CallType.Get));
            set => Interaction.CallByName(ComObject, nameof(Name), CallType.Let, value);
        }
    }
}
