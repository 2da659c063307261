/*
 * Holds a family symbol, a name without version and a version in read-only fields, and bases
 * equality, hashing and text on all three. Equals and GetHashCode both use each type argument's
 * default comparer, so instances that match field by field also hash alike and can serve as
 * dictionary or set keys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace alleBex
{
	internal sealed class FamilyIdentity<TFamilySymbol, TNameWithoutVersion, TVersion>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TFamilySymbol _familySymbol;

		public TFamilySymbol FamilySymbol => _familySymbol;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TNameWithoutVersion _nameWithoutVersion;
		public TNameWithoutVersion NameWithoutVersion => _nameWithoutVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TVersion _version;
		public TVersion Version => _version;

		[DebuggerHidden]
		public FamilyIdentity(TFamilySymbol familySymbol, TNameWithoutVersion nameWithoutVersion, TVersion version)
		{
			_familySymbol = familySymbol;
			_nameWithoutVersion = nameWithoutVersion;
			_version = version;
		}

		[DebuggerHidden]
		public override bool Equals(
			object value
		)
		{
			// A null argument or one of another type makes the cast yield null, so the method
			// returns false; the same instance returns true before any field is compared.
			FamilyIdentity<TFamilySymbol, TNameWithoutVersion, TVersion> code = value as FamilyIdentity<TFamilySymbol, TNameWithoutVersion, TVersion>;
			if ((object)this != (object)code)
			{
				if (code != null)
				{
					if (EqualityComparer<TFamilySymbol>.Default.Equals(_familySymbol, code._familySymbol))
					{
						if (EqualityComparer<TNameWithoutVersion>.Default.Equals(_nameWithoutVersion, code._nameWithoutVersion))
						{
							return EqualityComparer<TVersion>.Default.Equals(_version, code._version);
						}
					}
				}
				return false;
			}
			return true;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// Each step multiplies the running value by -1521134295 and adds the next field's
			// hash, starting from 527; unchecked lets overflow wrap instead of throwing.
			return unchecked(((527 * -1521134295 + EqualityComparer<TFamilySymbol>.Default.GetHashCode(_familySymbol)) * -1521134295 + EqualityComparer<TNameWithoutVersion>.Default.GetHashCode(_nameWithoutVersion)) * -1521134295 + EqualityComparer<TVersion>.Default.GetHashCode(_version));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// Doubled braces print as literal braces, and the format items use only indexes 1 to
			// 3, so array slots 0 and 4 stay null and are never printed.
			string text = "{{ FamilySymbol = {1}, NameWithoutVersion = {2}, Version = {3} }}";
			object[] obj = new object[5];
			object[] array = obj;
			int num = 1;
			TFamilySymbol familySymbol = _familySymbol;
			array[num] = familySymbol == null ? null : ((object)familySymbol).ToString();

			object[] array2 = obj;
			int num2 = 2;
			string obj2;
			if (_nameWithoutVersion == null)
			{
				obj2 = null;
			}
			else
			{
				TNameWithoutVersion obj3 = _nameWithoutVersion;
				obj2 = obj3.ToString();
			}
			array2[num2] = obj2;

			object[] array3 = obj;
			int num3 = 3;
			TVersion version = _version;
			array3[num3] = version == null ? null : ((object)version).ToString();

			return string.Format(null, text, obj);
		}
	}
}
