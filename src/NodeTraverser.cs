using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class NodeTraverser
    {
        internal static bool Invoke(object left, object right, bool textCompare) => Operators.ConditionalCompareObjectGreater(left, right, textCompare);
    }
}
