/*
 * Maps keys to values by wrapping each key in a one-element ValueTuple, so a null key becomes a
 * non-null struct that the underlying Dictionary accepts.
 */
using System;
using System.Collections.Generic;

namespace alleBex;

internal sealed class KeyedDictionary<TKey, TValue>
{
	public KeyedDictionary(IEqualityComparer<TKey> comparer)
	{
		// The default comparer is passed as null so the dictionary falls back to ValueTuple's own
		// equality; any other comparer is adapted through KeyComparer.
		dictionary = new Dictionary<ValueTuple<TKey>, TValue>(comparer == EqualityComparer<TKey>.Default ? null : new KeyedDictionary<TKey, TValue>.KeyComparer<TKey>(comparer));
	}

	public TValue this[TKey key]
	{
		get
		{
			return dictionary[ValueTuple.Create(key)];
		}
		set
		{
			dictionary[ValueTuple.Create(key)] = value;
		}
	}

	public bool TryGetValue(TKey key, [NotNullWhen(false)] out TValue value)
	{
		return dictionary.TryGetValue(ValueTuple.Create(key), out value);
	}

	private readonly Dictionary<ValueTuple<TKey>, TValue> dictionary;

	private sealed class KeyComparer<T> : IEqualityComparer<ValueTuple<T>>
	{
		public KeyComparer(IEqualityComparer<T> comparer)
		{
			this.comparer = comparer;
		}

		public bool Equals(ValueTuple<T> x, ValueTuple<T> y)
		{
			return comparer.Equals(x.Item1, y.Item1);
		}

		public int GetHashCode(ValueTuple<T> obj)
		{
			T item = obj.Item1;
			// Null keys skip the wrapped comparer and all hash to one fixed StateCodes value.
			if (item == null)
				return StateCodes.GetValue(140776);
			return comparer.GetHashCode(item);
		}

		private IEqualityComparer<T> comparer;
	}
}
