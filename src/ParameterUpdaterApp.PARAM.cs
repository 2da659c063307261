/*
 * Wraps a late-bound COM object and keeps a cache of ComItem wrappers for the entries it holds, so
 * that repeated lookups by key or name return the same wrapper. Calls go through ComInvoker.Get
 * and MethodInvoker.Call with member names taken from ResourceStrings, so every property read is a
 * live COM call. GetOrAddChild, WrapChild and TryGetValue work together: the probe decides whether
 * an entry is wrapped or created, and each new wrapper is added to the children list. The
 * constructor may hold back one entry in pendingItem, which the first GetOrAddChild call then
 * handles once. Release clears the cache, replaces the wrapped object with a sentinel and calls
 * Session.Cleanup.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace alleBex
{
	internal sealed class ComNode
	{
		/// <summary>
		/// Session passed in by the constructor, never replaced, and reached by Release through the
		/// Session property.
		/// </summary>
		private readonly IComSession session;
		/// <summary>
		/// Unwrapped COM object. Release swaps it for NullSentinel3.Value, which is what IsNull
		/// tests.
		/// </summary>
		private object comObject;
		/// <summary>
		/// Wrappers already handed out. Entries whose IsNull is true are pruned before lookups, so
		/// released items are not matched by name.
		/// </summary>
		private List<ComItem> children;
		private string key;
		/// <summary>
		/// Entry fetched at construction and kept until the first GetOrAddChild call. It is then
		/// either acted on, if no cached child shares its name, or dropped.
		/// </summary>
		private object pendingItem;

		// Constructors
		internal ComNode(ref IComSession session, ref object value, string key = "")
		{
			// Set to the sentinel first, so a node whose key fails the comparison below keeps the
			// sentinel rather than an entry.
			pendingItem = NullSentinel3.Value;
			this.session = session;
			comObject = ObjectConverter2.Unwrap(value);
			children = new List<ComItem>();
			this.key = key;

			// The setup below runs only when Vault.Compare returns 0 for the key. For any other
			// key, the node wraps the object with an empty cache and no pending entry.
			if (Vault.Compare(key, "", StateCodes.GetValue(92900) != 0) == 0)
			{
				// Reads a count through two chained indexed property reads. IntConverter.ToInt
				// then turns it into the loop's starting index.
				object itemCount = ComInvoker.Get(ComInvoker.Get(comObject, null, ResourceStrings.GetString(344969), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92904)), null, null, InvokeFlags.Value), null, ResourceStrings.GetString(343905), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92908)), null, null, InvokeFlags.Value);
				// Walks the entries by index, using bounds and step from StateCodes. The COM call
				// may rewrite the index through the by-ref argument, and that rewritten value
				// replaces the loop variable.
				for (int index = IntConverter.ToInt(itemCount); index >= StateCodes.GetValue(92952); index = checked(index + StateCodes.GetValue(92948)))
				{
					object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92912));
					arguments[StateCodes.GetValue(92916)] = index;
					// The copy-back flags mark which arguments the late-bound call may write back.
					// Only the single argument slot is flagged here.
					bool[] copyBack = BoolArrays.NewBoolArray(StateCodes.GetValue(92920));
					copyBack[StateCodes.GetValue(92924)] = StateCodes.GetValue(92928) != 0;
					object entry = ComInvoker.Get(comObject, null, ResourceStrings.GetString(344913), arguments, null, null, copyBack);
					if (copyBack[StateCodes.GetValue(92932)])
					{
						// When the call changed the argument, it is unwrapped and converted to
						// Int32, so the loop continues from the value COM returned.
						index = (int)InstanceHolder1012.ChangeType(ObjectConverter2.Unwrap(arguments[StateCodes.GetValue(92936)]), AssemblyLookup.Resolve(Int32TypeHandle.Handle()));
					}
					MethodInvoker.Call(entry, null, ResourceStrings.GetString(5107), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92940)), null, null, null, StateCodes.GetValue(92944) != 0);
				}

				// After the loop, one entry is fetched by a fixed argument and stored as
				// pendingItem for GetOrAddChild.
				object[] firstArguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92956));
				firstArguments[StateCodes.GetValue(92960)] = StateCodes.GetValue(92964);
				pendingItem = ObjectConverter2.Unwrap(ComInvoker.Get(comObject, null, ResourceStrings.GetString(344913), firstArguments, null, null, InvokeFlags.Value));
			}
		}

		// Properties
		public IComSession Session
		{
			get
			{
				return session;
			}
		}

		public object Value
		{
			get
			{
				return comObject;
			}
		}

		public bool IsNull
		{
			get
			{
				return comObject == NullSentinel3.Value;
			}
		}

		public string Name
		{
			get
			{
				return TextConverter.ToText(ComInvoker.Get(comObject, null, ResourceStrings.GetString(97519), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92512)), null, null, InvokeFlags.Value));
			}
		}

		public string Key
		{
			get
			{
				return key;
			}
		}

		public int Count
		{
			get
			{
				// Reads the count live on every access. Callers that need a stable value, like the
				// add-at-end branch, read it once into a local.
				return IntConverter.ToInt(ComInvoker.Get(ComInvoker.Get(comObject, null, ResourceStrings.GetString(344913), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92516)), null, null, InvokeFlags.Value), null, ResourceStrings.GetString(343905), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92520)), null, null, InvokeFlags.Value));
			}
		}

		public ComItem GetOrAddChild(string key = "", ComItem before = null, ComItem after = null, bool addAtEnd = true)
		{
			// Prunes first, so a released wrapper cannot be returned for a name that is being
			// recreated.
			PruneNullChildren();
			ComItem result = ItemDefaults.Value;
			// If the keyed lookup succeeds, the existing entry is wrapped or reused through
			// WrapChild. Otherwise one of the four branches creates it.
			if (TryGetValue(key))
			{
				result = WrapChild(key);
			}
			else
			{
				object created;
				// When several are given, before takes precedence over after, and after over
				// addAtEnd. Missing.Value fills skipped optional positional parameters so the
				// anchor lands in the second slot.
				if (before != null)
				{
					object collection = ComInvoker.Get(comObject, null, ResourceStrings.GetString(344913), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92524)), null, null, InvokeFlags.Value);
					object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92528));
					arguments[StateCodes.GetValue(92532)] = before.Value;
					created = ObjectConverter2.Unwrap(ComInvoker.Get(collection, null, ResourceStrings.GetString(343944), arguments, null, null, InvokeFlags.Value));
				}
				else if (after != null)
				{
					object collection = ComInvoker.Get(comObject, null, ResourceStrings.GetString(344913), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92536)), null, null, InvokeFlags.Value);
					object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92540));
					arguments[StateCodes.GetValue(92544)] = Missing.Value;
					arguments[StateCodes.GetValue(92548)] = after.Value;
					created = ObjectConverter2.Unwrap(ComInvoker.Get(collection, null, ResourceStrings.GetString(343944), arguments, null, null, InvokeFlags.Value));
				}
				else if (addAtEnd)
				{
					object collection = ComInvoker.Get(comObject, null, ResourceStrings.GetString(344913), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92552)), null, null, InvokeFlags.Value);
					object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92556));
					arguments[StateCodes.GetValue(92560)] = Missing.Value;
					// To append, the current last entry, read at index Count, is passed as the
					// anchor in the after slot.
					int afterPosition = StateCodes.GetValue(92564);
					object owner = comObject;
					object[] lastArguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92568));
					object lastIndex = Count;
					lastArguments[StateCodes.GetValue(92572)] = lastIndex;
					arguments[afterPosition] = ComInvoker.Get(owner, null, ResourceStrings.GetString(344913), lastArguments, null, null, InvokeFlags.Value);
					bool[] copyBack = BoolArrays.NewBoolArray(StateCodes.GetValue(92576));
					copyBack[StateCodes.GetValue(92580)] = StateCodes.GetValue(92584) != 0;
					object added = ComInvoker.Get(collection, null, ResourceStrings.GetString(343944), arguments, null, null, copyBack);
					// If COM wrote the anchor argument back, that value is stored at the same
					// lastIndex through an indexed property set.
					if (copyBack[StateCodes.GetValue(92588)])
					{
						object[] setArguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92592));
						setArguments[StateCodes.GetValue(92596)] = lastIndex;
						setArguments[StateCodes.GetValue(92600)] = arguments[StateCodes.GetValue(92604)];
						InstanceHolder1016.Set(owner, null, ResourceStrings.GetString(344913), setArguments, null, null, StateCodes.GetValue(92608) != 0, StateCodes.GetValue(92612) != 0);
					}
					created = ObjectConverter2.Unwrap(added);
				}
				else
				{
					object collection = ComInvoker.Get(comObject, null, ResourceStrings.GetString(344913), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92616)), null, null, InvokeFlags.Value);
					created = ObjectConverter2.Unwrap(ComInvoker.Get(collection, null, ResourceStrings.GetString(343944), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92620)), null, null, InvokeFlags.Value));
				}

				ComNode parent = this;
				// New wrappers keep the requested key and are cached, so later WrapChild calls by
				// name find them.
				result = new ComItem(ref parent, ref created, key);
				children.Add(result);
			}

			// The pending entry is handled at most once. The member is called on it only if no
			// cached child has the same name, and it is then reset to the sentinel.
			if (pendingItem != null)
			{
				if (children.Find(new Predicate<ComItem>(MatchesPendingName)) == null)
				{
					MethodInvoker.Call(pendingItem, null, ResourceStrings.GetString(5107), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92624)), null, null, null, StateCodes.GetValue(92628) != 0);
				}
				pendingItem = NullSentinel3.Value;
			}
			return result;
		}

		/// <summary>
		/// Repositions an existing entry, found by item.Name, relative to before or after, with
		/// before taking precedence. If both are null, nothing happens.
		/// </summary>
		public void AssignValue(ComItem item, ComItem before = null, ComItem after = null)
		{
			if (before != null)
			{
				object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92632));
				arguments[StateCodes.GetValue(92636)] = item.Name;
				bool[] copyBack = BoolArrays.NewBoolArray(StateCodes.GetValue(92640));
				copyBack[StateCodes.GetValue(92644)] = StateCodes.GetValue(92648) != 0;
				object entry = ComInvoker.Get(comObject, null, ResourceStrings.GetString(344913), arguments, null, null, copyBack);
				if (copyBack[StateCodes.GetValue(92652)])
				{
					// If the lookup wrote its argument back, the new value is converted to a
					// string and stored as the item's Name.
					item.Name = StringCaster.CastToString(InstanceHolder1012.ChangeType(ObjectConverter2.Unwrap(arguments[StateCodes.GetValue(92656)]), AssemblyLookup.Resolve(StringTypeHandle.Handle())));
				}
				object[] moveArguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92660));
				moveArguments[StateCodes.GetValue(92664)] = before.Value;
				MethodInvoker.Call(entry, null, ResourceStrings.GetString(308677), moveArguments, null, null, null, StateCodes.GetValue(92668) != 0);
				return;
			}
			if (after != null)
			{
				object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92672));
				arguments[StateCodes.GetValue(92676)] = item.Name;
				bool[] copyBack = BoolArrays.NewBoolArray(StateCodes.GetValue(92680));
				copyBack[StateCodes.GetValue(92684)] = StateCodes.GetValue(92688) != 0;
				object entry = ComInvoker.Get(comObject, null, ResourceStrings.GetString(344913), arguments, null, null, copyBack);
				if (copyBack[StateCodes.GetValue(92692)])
				{
					item.Name = StringCaster.CastToString(InstanceHolder1012.ChangeType(ObjectConverter2.Unwrap(arguments[StateCodes.GetValue(92696)]), AssemblyLookup.Resolve(StringTypeHandle.Handle())));
				}
				object[] moveArguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92700));
				// Missing.Value leaves the first positional slot empty so after.Value binds to the
				// second.
				moveArguments[StateCodes.GetValue(92704)] = Missing.Value;
				moveArguments[StateCodes.GetValue(92708)] = after.Value;
				MethodInvoker.Call(entry, null, ResourceStrings.GetString(308677), moveArguments, null, null, null, StateCodes.GetValue(92712) != 0);
			}
		}

		/// <summary>
		/// Looks up the entry by key, then returns the cached wrapper whose Name equals the entry's
		/// name. If none matches, it creates one with an empty key and caches it.
		/// </summary>
		public ComItem WrapChild(object key)
		{
			// NameFilter carries the looked-up entry into the Find predicate.
			NameFilter filter = new NameFilter();
			PruneNullChildren();
			object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92716));
			arguments[StateCodes.GetValue(92720)] = key;
			bool[] copyBack = BoolArrays.NewBoolArray(StateCodes.GetValue(92724));
			copyBack[StateCodes.GetValue(92728)] = StateCodes.GetValue(92732) != 0;
			object entry = ComInvoker.Get(comObject, null, ResourceStrings.GetString(344913), arguments, null, null, copyBack);
			filter.candidate = ObjectConverter2.Unwrap(entry);
			ComItem existing = children.Find(new Predicate<ComItem>(filter.MatchesCandidateName));
			if (existing == null)
			{
				ComNode parent = this;
				ComItem created = new ComItem(ref parent, ref filter.candidate, "");
				children.Add(created);
				return created;
			}
			return existing;
		}

		/// <summary>
		/// Probes whether the keyed lookup succeeds without returning the entry. Any exception is
		/// logged and cleared through ErrorClearer, then the failure result is returned instead of
		/// the exception propagating.
		/// </summary>
		public bool TryGetValue(object key)
		{
			try
			{
				object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92744));
				arguments[StateCodes.GetValue(92748)] = key;
				bool[] copyBack = BoolArrays.NewBoolArray(StateCodes.GetValue(92752));
				copyBack[StateCodes.GetValue(92756)] = StateCodes.GetValue(92760) != 0;
				ComInvoker.Get(comObject, null, ResourceStrings.GetString(344913), arguments, null, null, copyBack);
				return StateCodes.GetValue(92772) != 0;
			}
			catch (Exception ex)
			{
				ExceptionLogger.Log(ex);
				bool found = StateCodes.GetValue(92776) != 0;
				ErrorClearer.Clear();
				return found;
			}
		}

		/// <summary>
		/// Saves the workbook this node wraps as the file, in the format, with the password.
		/// </summary>
		public void SaveAs(string file, ExcelFormats.SaveFormat format, string password)
		{
			// Late binding through CallByName passes the format enum as its integer value.
			Microsoft.VisualBasic.Interaction.CallByName(comObject, "SaveAs", Microsoft.VisualBasic.CallType.Method, file, (int)format, password);
		}

		/// <summary>
		/// Order matters here. The cache is emptied before the COM member runs, and the sentinel is
		/// set before Session.Cleanup, so IsNull reports true once cleanup runs.
		/// </summary>
		public void Release()
		{
			ClearChildren();
			MethodInvoker.Call(comObject, null, ResourceStrings.GetString(4911), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92864)), null, null, null, StateCodes.GetValue(92868) != 0);
			comObject = NullSentinel3.Value;
			Session.Cleanup();
		}

		public void Activate()
		{
			MethodInvoker.Call(comObject, null, ResourceStrings.GetString(344713), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92872)), null, null, null, StateCodes.GetValue(92876) != 0);
		}

		internal void PruneNullChildren()
		{
			// Indexes from near the end of the list, so RemoveAt(i) shifts only entries after i.
			for (int i = checked(children.Count - StateCodes.GetValue(92880)); i >= StateCodes.GetValue(92888); i = checked(i + StateCodes.GetValue(92884)))
			{
				if (children[i].IsNull)
				{
					children.RemoveAt(i);
				}
			}
		}

		private void ClearChildren()
		{
			children.Clear();
		}

		private bool MatchesPendingName(ComItem item)
		{
			// Compares by the same name member that the Name property reads, with a comparison
			// flag from StateCodes.
			return StringEquality2.AreEqual(item.Name, ComInvoker.Get(pendingItem, null, ResourceStrings.GetString(97519), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(92892)), null, null, InvokeFlags.Value), StateCodes.GetValue(92896) != 0);
		}

		/// <summary>
		/// Holds the candidate entry for WrapChild. The field is passed by ref into the ComItem
		/// constructor when a new wrapper is created.
		/// </summary>
		internal sealed class NameFilter
		{
			public object candidate;

			internal bool MatchesCandidateName(ComItem item)
			{
				return StringEquality2.AreEqual(item.Name, ComInvoker.Get(candidate, null, ResourceStrings.GetString(97519), ObjectArrayFactory.CreateObjectArray(StateCodes.GetValue(140908)), null, null, InvokeFlags.Value), StateCodes.GetValue(140912) != 0);
			}
		}
	}
}
