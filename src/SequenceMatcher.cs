/*
 * Filters a source sequence against one item using the held equality matcher. A node candidate is
 * flattened one level so that each of its children is tested, and any other candidate is tested
 * directly. Matches are yielded lazily, in source order.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal sealed class SequenceMatcher : SequenceOperator
    {
        internal EqualityMatcher Matcher;

        public SequenceMatcher(EqualityMatcher matcher)
        {
            this.Matcher = matcher;
        }

        public override IEnumerable<ValueHolder2> FindMatches(ValueHolder2 item, IEnumerable<ValueHolder2> source, IValueComparer comparer)
        {
            // Enumeration is deferred, so source is walked only as the caller pulls results.
            foreach (ValueHolder2 candidate in source)
            {
                // A node itself is never yielded; only its direct children can match.
                Node node = candidate as Node;
                if (node != null)
                {
                    foreach (ValueHolder2 child in node.GetChildren())
                    {
                        if (this.Matcher.Matches(item, child, comparer))
                        {
                            yield return child;
                        }
                    }
                }
                else if (this.Matcher.Matches(item, candidate, comparer))
                {
                    yield return candidate;
                }
            }
        }
    }
}
