/*
 * Supplies one shared sequence provider whose WrapInArray places the given surface into a newly
 * created array and returns that array.
 */
namespace alleBex
{
    internal sealed class ArrayWrapper : SequenceProvider
    {
        private ArrayWrapper()
        {
        }

        public static readonly ArrayWrapper Instance = new ArrayWrapper();

        public override System.Collections.Generic.IEnumerable<ValueHolder2> WrapInArray(ValueHolder2 surface, System.Collections.Generic.IEnumerable<ValueHolder2> dropTargets, FlowState context)
        {
            // Both the array length and the slot written next come from StateCodes lookups.
            ValueHolder2[] surfaceArray = SpoolItemArrayFactory.CreateArray(StateCodes.GetValue(115888));
            surfaceArray[StateCodes.GetValue(115892)] = surface;
            return surfaceArray;
        }
    }
}
