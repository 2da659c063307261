/*
 * Holds state objects whose fields the caller sets before calling their one method: equality tests
 * against a fixed value or an enumerator's next item, and an iterator that splits a source into
 * groups at predicate matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal static partial class SequenceHelpers
	{
		private sealed class ComparerClosure<TSource, TResult>
		{
			public IEqualityComparer<TSource> Comparer;
			public TSource ComparisonValue;

			internal bool MatchesValue(TSource item)
			{
				return Comparer.Equals(item, ComparisonValue);
			}
		}

		private sealed class FilteredAggregateIterable<TSource, TResult>
		{
			public int SkipCount;
			public Func<IEnumerable<TSource>, TResult> ResultSelector;
			public IEnumerable<TSource> Source;
			public Func<TSource, bool> Predicate;

			/// <summary>
			/// A zero SkipCount yields the selector over the whole source once; otherwise matching
			/// items close a group and are dropped while the counter passes the check.
			/// </summary>
			internal IEnumerable<TResult> Enumerate()
			{
				if (SkipCount == 0)
				{
					yield return ResultSelector(Source);
					yield break;
				}

				List<TSource> items = null;
				int skipCount = SkipCount;

				foreach (var item in Source)
				{
					if (skipCount > StateCodes.GetConstant(153412) && Predicate(item))
					{
						// A separator at the start or right after another separator yields an
						// empty group.
						yield return ResultSelector(items ?? Enumerable.Empty<TSource>());
						// Once skipCount no longer passes the check above, later separators stay
						// in the current group.
						skipCount -= StateCodes.GetConstant(153428);
						items = null;
					}
					else
					{
						if (items == null)
						{
							items = new List<TSource>();
						}

						items.Add(item);
					}
				}

				// The trailing group is yielded only if it exists and its count passes the
				// constant check.
				if (items != null && items.Count > StateCodes.GetConstant(153432))
				{
					yield return ResultSelector(items);
				}
			}
		}

		private sealed class ContainsEnumeratorComparer<T>
		{
			public IEnumerator<T> Enumerator;
			public IEqualityComparer<T> Comparer;

			internal bool Contains(T item)
			{
				// Each call advances the shared enumerator, so successive calls compare successive
				// items.
				if (EnumeratorHelper.MoveNextObject(Enumerator))
				{
					return Comparer.Equals(Enumerator.Current, item);
				}

				return false;
			}
		}

		private sealed partial class BatchIterator<T>
		{
			public IEnumerable<T> Source;
		}
	}
}
