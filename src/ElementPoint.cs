/*
 * Pairs a Revit element with a point and compares instances by value. Two instances are equal when
 * their equality contract, element and point all match under the default comparers. Hashing,
 * ToString, Clone and Deconstruct are built on the same two members. Values are set through the
 * constructor or init accessors, and the backing fields are readonly.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed class ElementPoint : System.IEquatable<ElementPoint>
	{
		private readonly Autodesk.Revit.DB.Element element;

		private readonly Autodesk.Revit.DB.XYZ point;

		public ElementPoint(Autodesk.Revit.DB.Element element, Autodesk.Revit.DB.XYZ point)
		{
			this.element = element;
			this.point = point;
		}

		/// <summary>
		/// Used only by Clone, and it copies references, so a clone shares the same Element and XYZ
		/// objects.
		/// </summary>
		private ElementPoint(ElementPoint original)
		{
			element = original.element;
			point = original.point;
		}

		/// <summary>
		/// Resolved through a type-token lookup. Equals compares it, so instances with different
		/// contracts are never equal.
		/// </summary>
		internal System.Type EqualityContract
		{
			get
			{
				return AssemblyLookup.Run(TypeTokens.ElementPointToken());
			}
		}

		public Autodesk.Revit.DB.Element Element
		{
			get
			{
				return element;
			}
			init
			{
				element = value;
			}
		}

		public Autodesk.Revit.DB.XYZ Point
		{
			get
			{
				return point;
			}
			init
			{
				point = value;
			}
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = StringBuilders.Run();
			StringAppender.Invoke(builder, ResourceStrings.GetString(153125));
			StringAppender.Invoke(builder, ResourceStrings.GetString(25945));
			// A separator character is added only when PrintMembers reports true, and the closing
			// character is always appended.
			if (PrintMembers(builder))
			{
				CharAppender.Invoke(builder, (char)StateCodes.Get(31400));
			}
			CharAppender.Invoke(builder, (char)StateCodes.Get(31404));
			return StringBuilderText.Invoke(builder);
		}

		private bool PrintMembers(System.Text.StringBuilder builder)
		{
			Tracing.Run();
			StringAppender.Invoke(builder, ResourceStrings.GetString(153168));
			Printer.Invoke(builder, ElementGetter.Run(this));
			StringAppender.Invoke(builder, ResourceStrings.GetString(153189));
			Printer.Invoke(builder, PointGetter.Run(this));
			return StateCodes.Get(31408) != 0;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static bool op_Equality(ElementPoint left, ElementPoint right)
		{
			// AreEqual is turned into 0 or 1 and must match a coded value.
			return (ValueEqualityHelper.AreEqual(left, right) ? 1 : 0) == StateCodes.Get(31412);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static bool op_Inequality(ElementPoint left, ElementPoint right)
		{
			// Reference-equal operands, including two nulls, return one code. A null left operand
			// with a non-null right one returns another. Every other case negates Equals.
			if ((object)left != (object)right)
			{
				if (left != null)
				{
					return !EqualsInvoker.Invoke(left, right);
				}
				return StateCodes.Get(31416) != 0;
			}
			return StateCodes.Get(31420) != 0;
		}

		public override int GetHashCode()
		{
			// Multiply-and-add mixing: the contract hash is scaled by a coded factor and the
			// element hash added, then the total is scaled again and the point hash added.
			return (HashCombiner.Invoke(EqualityComparers.Run(), EqualityContractGetter.Run(this)) * StateCodes.Get(31424) + ElementHashCode.Invoke(ElementComparerProvider.Run(), element)) * StateCodes.Get(31428) + XyzHashCode.Invoke(XyzComparerProvider.Run(), point);
		}

		public override bool Equals(object obj)
		{
			// The argument goes through TryCastToConduitSpec before reaching the typed equality
			// path.
			return EqualsInvoker.Run(this, ConduitSpecCaster.TryCastToConduitSpec(obj));
		}

		public bool Equals(ElementPoint other)
		{
			// Different references must pass, in order, a non-null check, a matching contract and
			// an equal element; the point comparison then decides. A failure at any step returns
			// the coded false-path value.
			if ((object)this != (object)other)
			{
				if (other != null)
				{
					if (!Inequality.Run(EqualityContractGetter.Run(this), EqualityContractGetter.Invoke(other)))
					{
						if (ElementEquality.Invoke(ElementComparerProvider.Run(), element, other.element))
						{
							return XyzEquality.Invoke(XyzComparerProvider.Run(), point, other.point);
						}
					}
				}
				return StateCodes.Get(31432) != 0;
			}
			return StateCodes.Get(31436) != 0;
		}

		public ElementPoint Clone()
		{
			return new ElementPoint(this);
		}

		public void Deconstruct(out Autodesk.Revit.DB.Element element, out Autodesk.Revit.DB.XYZ point)
		{
			element = ElementGetter.Run(this);
			point = PointGetter.Run(this);
		}

		/// <summary>
		/// ConnectedIds must be assigned before ContainsConnectedId is called.
		/// </summary>
		private sealed class ConnectedIdFilter
		{
			public System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> ConnectedIds;

			public ConnectedIdFilter()
			{
			}

			internal bool ContainsConnectedId(Autodesk.Revit.DB.Connector connector)
			{
				System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> connectedIds = ConnectedIds;
				Autodesk.Revit.DB.Connector connected = ConnectorFilters.GetConnectedConnector(connector);
				Autodesk.Revit.DB.ElementId ownerId;
				// An unconnected connector maps to ElementIdDefaults.Invalid, so the set lookup
				// still runs and is true only if the set holds that ID.
				if ((object)connected == null)
				{
					ownerId = ElementIdDefaults.Invalid;
				}
				else
				{
					ownerId = ElementIdAccessor.Invoke(ConnectorOwner.Run(connected));
				}
				return HashSetLookup.Invoke(connectedIds, ownerId);
			}
		}
	}
}
