/*
 * Lazily expands each source item into the results of applying each listed position to it, item by
 * item in list order.
 */
using System.Collections.Generic;

namespace alleBex {
    internal sealed class PositionalFilter : SequenceOperator {
        internal List<int> Positions;

        public PositionalFilter(List<int> positions) {
            Positions = positions;
        }

        public override IEnumerable<ValueHolder2> Rewrite(ValueHolder2 current, IEnumerable<ValueHolder2> source, IValueComparer context) {
            foreach (ValueHolder2 item in source) {
                foreach (int position in Positions) {
                    ValueHolder2 result = SequenceOperator.ApplyPosition(item, context, position);
                    // A null from ApplyPosition skips only that position, and an empty Positions
                    // list yields nothing.
                    if (result == null)
                        continue;

                    yield return result;
                }
            }
        }
    }
}
