/*
 * Wraps either a writable or a read-only collection behind one read-only view that exposes its
 * count and an enumerator, and a small helper returns a reference argument unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace alleBex
{
	internal static class ReferenceHelpers
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static T Identity<T>(T value) where T : class
		{
			return value;
		}
	}
	/// <summary>
	/// Each constructor stores one collection and sets the other field to null, so members check
	/// the writable field first; a default instance holds neither.
	/// </summary>
	internal readonly struct CollectionAdapter<T>
	{
		private readonly ICollection<T> _collection;

		private readonly IReadOnlyCollection<T> _readOnlyCollection;

		public CollectionAdapter(ICollection<T> collection)
		{
			if (collection == null)
			{
				string text = ResourceStrings.Get(343147);
				throw new ArgumentNullException(text);
			}
			this._collection = collection;
			this._readOnlyCollection = null;
		}

		public CollectionAdapter(IReadOnlyCollection<T> collection)
		{
			this._collection = null;
			if (collection == null)
			{
				string text = ResourceStrings.Get(343147);
				throw new ArgumentNullException(text);
			}
			this._readOnlyCollection = collection;
		}

		public int Count
		{
			get
			{
				ICollection<T> icollection = this._collection;
				int num;
				if (icollection == null)
				{
					// Reached when the writable field is null; a default instance with both fields
					// null gets the StateCodes value instead of a real count.
					num = this._readOnlyCollection?.Count ?? StateCodes.Get(89464);
				}
				else
				{
					num = icollection.Count;
				}
				return num;
			}
		}

		public IEnumerator<T> GetEnumerator2()
		{
			IEnumerator<T> enumerator = ((this._collection != null) ? this._collection.GetEnumerator() : null);
			if (enumerator == null)
			{
				// A default instance enumerates an empty sequence rather than throwing.
				enumerator = this._readOnlyCollection?.GetEnumerator() ?? Enumerable.Empty<T>().GetEnumerator();
			}
			return enumerator;
		}
	}
}
