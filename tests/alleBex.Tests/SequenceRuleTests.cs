using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace alleBex.Tests
{
    public class SequenceRuleTests
    {
        [Fact]
        public void And_and_Or_combine_predicates_and_a_missing_side_leaves_the_other()
        {
            Predicate<int> even = i => i % 2 == 0, positive = i => i > 0;

            Assert.False(even.And(positive)(-2));
            Assert.True(even.Or(positive)(-2));
            Assert.False(even.Or(positive)(-3));
            Assert.Same(even, even.And(null));
            Assert.Same(positive, ((Predicate<int>)null).Or(positive));
        }

        [Fact]
        public void GetOrCreate_runs_the_provider_only_for_a_missing_key_and_keeps_its_value()
        {
            var lists = new Dictionary<string, List<int>>();
            int calls = 0;

            var first = lists.GetOrCreate("a", _ => { calls++; return new List<int>(); });
            var again = lists.GetOrCreate("a", _ => { calls++; return new List<int>(); });

            Assert.Same(first, again);
            Assert.Equal(1, calls);
            Assert.Equal(5, ((IReadOnlyDictionary<string, int>)new Dictionary<string, int> { ["x"] = 5 }).GetValueOrFallback("x", 7));
            Assert.Equal(7, ((IReadOnlyDictionary<string, int>)new Dictionary<string, int>()).GetValueOrFallback(null, 7));
        }

        [Fact]
        public void Each_tells_each_item_whether_it_is_first_and_last()
        {
            Assert.Equal(new[] { "a:F-", "b:--", "c:-L" }, new[] { "a", "b", "c" }.Each((s, first, last) => s + ":" + (first ? "F" : "-") + (last ? "L" : "-")));
            Assert.Equal(new[] { "FL" }, new[] { 1 }.Each((_, first, last) => (first ? "F" : "") + (last ? "L" : "")));
        }

        [Fact]
        public void GroupByIterator_groups_only_neighbouring_items_of_one_key()
        {
            var groups = new[] { 1, 1, 2, 1 }.GroupByIterator(i => i, i => i * 10, EqualityComparer<int>.Default, (key, items) => key + "=" + string.Join(",", items));

            Assert.Equal(new[] { "1=10,10", "2=20", "1=10" }, groups);
            Assert.Empty(new int[0].GroupByIterator(i => i, i => i, EqualityComparer<int>.Default, (key, items) => key));
        }

        [Fact]
        public void WhereScanIterator_replaces_matching_items_by_the_last_item_that_did_not_match_or_their_sum_with_it()
        {
            Assert.Equal(new[] { 0, 5, 5, 7, 7 }, new[] { 0, 5, 0, 7, 0 }.WhereScanIterator(i => i == 0));
            Assert.Equal(new[] { 3, 4, 4 }, new[] { 3, 1, 1 }.WhereScanIterator(i => i == 1, (item, previous) => previous + item));
        }

        [Fact]
        public void Text_and_pair_rules_drop_blanks_keep_counts_and_pick_the_most_common()
        {
            Assert.Equal(new[] { "a", "b" }, new[] { " a ", null, "  ", "b" }.TrimNonEmpty());
            Assert.Equal(new[] { "x", "-" }, new[] { "x", null }.MapWithFallback("-"));
            Assert.Equal(new[] { 11 }, new[] { 1, 2, 3 }.ZipWithProjection(new[] { 10, 20 }, (a, b) => (a + b, a == 1)));
            Assert.Equal("bb", new[] { "a", "bb", "cc", "d", "ee" }.MostCommonOrDefault(s => s.Length));
            Assert.Null(new string[0].MostCommonOrDefault(s => s.Length));
            var (numbers, names) = new[] { (1, "one"), (2, "two") }.Unzip();
            Assert.Equal(new[] { 1, 2 }, numbers);
            Assert.Equal(new[] { "one", "two" }, names);
        }

        [Fact]
        public void RunIdCollection_puts_inserted_ids_first_and_equals_another_with_the_same_ids_in_order()
        {
            var runs = new RunIdCollection();
            runs.AddRange(new[] { "R2", "R3" });
            runs.InsertRange(new[] { "R1" });
            var same = new RunIdCollection();
            same.AddRange(new[] { "R1", "R2", "R3" });
            var reordered = new RunIdCollection();
            reordered.AddRange(new[] { "R3", "R2", "R1" });

            Assert.Equal(new[] { "R1", "R2", "R3" }, runs);
            Assert.True(runs.Equals((object)same));
            Assert.Equal(same.GetHashCode(), runs.GetHashCode());
            Assert.False(runs.Equals(reordered));
        }

        [Fact]
        public void SelectText_trims_only_when_asked_to_normalize()
        {
            Assert.Equal(new[] { "a" }, Sequences.SelectText(new[] { " a " }, s => s, true));
            Assert.Equal(new[] { " a " }, Sequences.SelectText(new[] { " a " }, s => s, false));
        }

        [Fact]
        public void DistinctByCollecting_keeps_each_key_once_and_UpsertBy_replaces_an_item_with_a_known_key()
        {
            Assert.Equal(new[] { 1, 2, 3 }, Sequences.DistinctByCollecting(new[] { 1, 2, 2, 3, 1 }, i => i, out _));

            var list = new List<string> { "a1", "b1" };
            list.UpsertBy(new[] { "b2" }, s => s[0]);
            Assert.Equal(new[] { "a1", "b2" }, list);
        }
    }
}
