/*
 * Maps conduit bend families to per-family processors and implements the shared length, offset and
 * reconnection logic that each processor customizes through its abstract members. A bend's family
 * name is matched by prefix against the registered names to pick a processor. ConfigureBend
 * lengthens each leg to a target by absorbing a short connected conduit and reconnecting its far
 * end. Other members derive lengths from bend parameters, such as start or end leg plus the
 * extension computed from radius, angle and diameter. Setters write instance parameters, and
 * ReconcileWithDocument swaps the two leg lengths inside a transaction.
 */
using Talnelia.Autodesk.Revit.BuiltInFamilies;
using Talnelia.Autodesk.Revit.BuiltInFamilies.Pipe.Conduit;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Electrical.Revit.SystemFamilies;
using alleBex.Electrical.Revit.SystemFamilies.Conduit;
using alleBex.Shared.System;
using System;
using System.Linq;

namespace alleBex
{
    abstract partial class BendFamilyProcessor
	{
		/// <summary>
		/// Registry of family-name prefixes and their processors; lookups take the first entry
		/// whose name prefixes the family name, so order decides the winner when one registered
		/// name is a prefix of another.
		/// </summary>
		static (string resourceSystemFamilyName, BendFamilyProcessor helper)[] BendProcessors { get; } =
			new (string resourceSystemFamilyName, BendFamilyProcessor helper)[]
			{
				(FamilyResourceNames.GetFamilyName(ElementRecord.AlsdTechBendWorkingParameters, false), new BendFitting()),
				(FamilyResourceNames.GetFamilyName(ElementRecord.AlsdTechBendRequestParameters, false), new BendFamilyHandler()),
				(FamilyResourceNames.GetFamilyName(ElementRecord.Bend90AlsdTechWorkingParameters, false), new BendFamilyHandler()),
				(FamilyResourceNames.GetFamilyName(ElementRecord.Bend90AlsdTechRequestParameters, false), new ConduitBendFamily()),
				(FamilyResourceNames.GetFamilyName(ElementRecord.AlsdCornerBendRequestParameters, false), new ConduitBendFamily()),
				(FamilyResourceNames.GetFamilyName(ElementRecord.AlsdElementBendRequestParameters, false), new BendFamilyCalculator()),
				(FamilyResourceNames.GetFamilyName(ElementRecord.AlsdUBendRequestParameters, false), new BendFamilyCalculator()),
				(FamilyResourceNames.GetFamilyName(ElementRecord.AlsdMultiBendRequestParameters, false), new BendFamilyConfiguration()),
			};

		/// <summary>
		/// Builds the prefix list once, on first use, then reuses it for every later test.
		/// </summary>
		static Lazy<Predicate<Element>> LazyIsBendPredicate { get; } = new Lazy<Predicate<Element>>(() =>
		{
			string[] prefixes = BendProcessors.Select(x => x.resourceSystemFamilyName).ToArray();
			// Matches only family instances whose family name starts with any registered name.
			return element => element is FamilyInstance familyInstance
				&& prefixes.Any(familyInstance.Symbol.FamilyName.StartsWith);
		});

		internal static Predicate<Element> BendElementPredicate => LazyIsBendPredicate.Value;

		/// <summary>
		/// The bend's start connector (as IsStartConnector tells) and its other connector.
		/// </summary>
		private protected virtual (Connector, Connector) GetBendConnectors(FamilyInstance bend)
		{
			// Throws if the bend has no connector satisfying IsStartConnector or no second
			// connector, since First finds no match.
			Connector[] connectors = bend.MEPModel.ConnectorManager.Connectors.Cast<Connector>().ToArray();
			Connector start = connectors.First(IsStartConnector);
			return (start, connectors.First(connector => connector != start));
		}

		private protected abstract void AttachStartConnector(FamilyInstance bend);

		private protected abstract void AttachEndConnector(FamilyInstance bend);

		private protected abstract bool CanAttachConnector(FamilyInstance bend);

		private protected abstract bool IsEndFixed(FamilyInstance bend);

		internal abstract double GetTargetStartLength(FamilyInstance bend, BendFamilyConfigurationData bendData);

		internal abstract double GetStartLength(FamilyInstance bend);

		internal abstract void SetStartLength(FamilyInstance bend, double value, bool createTransaction = false);

		internal abstract double GetEndLength(FamilyInstance bend);

		internal abstract void SetEndLength(FamilyInstance bend, double value);

		internal abstract bool IsStartConnector(Connector connector);

		internal abstract double GetStartConnectorOffset(FamilyInstance bend);

		internal abstract double GetEndConnectorOffset(FamilyInstance bend);

		internal abstract bool IsConnectedToConduit(Connector connector);

		internal abstract double GetBaseLength(FamilyInstance bend);

		internal abstract void SetBaseLength(FamilyInstance bend, double value);

		internal static BendFamilyProcessor FindProcessor(FamilyInstance bend, out string resourceSystemFamilyName)
		{
			// A null bend yields an empty name and no processor instead of throwing.
			if (bend == null)
			{
				resourceSystemFamilyName = "";
				return null;
			}

			return FindProcessor(bend.Symbol.FamilyName, out resourceSystemFamilyName);
		}

		/// <summary>
		/// When nothing matches, FirstOrDefault returns a default tuple, so both the name and the
		/// processor come back null.
		/// </summary>
		static BendFamilyProcessor FindProcessor(string name, out string resultResourceSystemFamilyName)
		{
			(string helperResourceSystemFamilyName, BendFamilyProcessor helper) = BendProcessors.FirstOrDefault(x => name.StartsWith(x.resourceSystemFamilyName));
			resultResourceSystemFamilyName = helperResourceSystemFamilyName;
			return helper;
		}

		internal static bool TryFindProcessor(FamilyInstance bend, out BendFamilyProcessor processor)
		{
			// Array.Find returns a default tuple when nothing matches, whose helper is null, so
			// the result is false.
			processor = Array.Find(BendProcessors, x => bend.Symbol.FamilyName.StartsWith(x.resourceSystemFamilyName))
						.helper;

			return processor != null;
		}

		internal static ElementFilter2 BuildBendFilter()
		{
			Predicate<Element>[] predicates =
			{
				BendElementPredicate
			};

			return new ElementFilter2(predicates);
		}

		/// <summary>
		/// Skips everything when the bend's DisableBendLengthModification flag is set, and clears
		/// that flag at the end. Reads connectors[0] and connectors[1], so the bend is expected to
		/// have two connectors.
		/// </summary>
		internal void ConfigureBend(FamilyInstance bend, BendFamilyConfigurationData bendData)
		{
			if (bend.GetValue<bool>(KnownParameters.DisableBendLengthModification))
				return;

			Document document = bend.Document;
			Connector[] connectors = bend.GetConnectors().ToArray();

			(Connector startConnector, Connector endConnector) = !IsStartConnector(connectors[0])
				? (connectors[1], connectors[0])
				: (connectors[0], connectors[1]);

			// The start leg uses the start target; the end leg uses GetTargetLengthForConnector,
			// which by default returns the same value.
			TryAttachConnector(
				ref startConnector,
				GetStartLength,
				(instance, value) => SetStartLength(instance, value),
				GetTargetStartLength(bend, bendData),
				out bool isStartReconnected);

			TryAttachConnector(
				ref endConnector,
				GetEndLength,
				SetEndLength,
				GetTargetLengthForConnector(bend, bendData),
				out bool isEndReconnected);

			// Legs whose conduit was absorbed and reconnected are not attached again below; the
			// others are attached by the subclass.
			OnBeforeBendUpdate(bend);

			if (!isStartReconnected)
			{
				AttachStartConnector(bend);
			}

			if (!isEndReconnected)
			{
				AttachEndConnector(bend);
			}

			bend.SetValue(KnownParameters.DisableBendLengthModification, false);

			// Absorbs a too-short connected conduit into this bend leg. Example: conduit 1 and leg
			// 2 give 3, below a target of 5, so the conduit is deleted and the leg becomes 1 + 2 =
			// 3.
			void TryAttachConnector(
				ref Connector connector,
				Func<FamilyInstance, double> getLength,
				Action<FamilyInstance, double> setLength,
				double targetLength,
				out bool isReconnected)
			{
				isReconnected = false;
				double length = getLength(bend);

				Conduit conduit = connector.GetConnectedElement() as Conduit;

				// No connected conduit, or a conduit plus leg that already reaches the target,
				// leaves everything unchanged.
				if (conduit == null || conduit.GetDimensionValue(ViewCache.View) + length >= targetLength)
					return;

				// Keys are taken before the deletion so the connectors can be found again after
				// regeneration.
				string connectorKey = connector.GetConnectorKey();
				// Picks the conduit connector not joined to this bend, including one joined to
				// nothing.
				Connector farConnector = conduit.GetConnectors().FirstOrDefault(x => x.GetConnectedElement()?.Id != bend.Id);
				string farConnectorKey = farConnector?.GetConnectedConnector()?.GetConnectorKey();

				double conduitLength = conduit.GetDimensionValue(ViewCache.View);
				document.Delete(conduit.Id);
				// getLength is read again here rather than reusing length, and the absorbed
				// conduit's length is added to it.
				setLength(bend, conduitLength + getLength(bend));

				// If the far end was joined to nothing, there is no reconnection and isReconnected
				// stays false, so the normal attach step runs.
				if (farConnectorKey == null)
					return;

				isReconnected = true;
				// Regenerates before looking up connectors by key and joining the bend connector
				// to whatever the conduit's far end was connected to.
				document.Regenerate();
				connector = document.FindConnector(connectorKey);
				Connector otherConnector = document.FindConnector(farConnectorKey);
				connector.ConnectTo(otherConnector);
			}
		}

		/// <summary>
		/// Runs the pre-update hook and both attach steps without any length changes.
		/// </summary>
		internal void RefreshBend(FamilyInstance bend)
		{
			OnBeforeBendUpdate(bend);
			AttachStartConnector(bend);
			AttachEndConnector(bend);
		}

		private protected virtual void OnBeforeBendUpdate(FamilyInstance bend) { }

		internal virtual bool HasBendLock(FamilyInstance bend)
		{
			return bend.GetValue<bool>(KnownParameters.IsLockExtraAngle);
		}

		/// <summary>
		/// Locking also turns off the manual offset flag; unlocking leaves it as it is.
		/// </summary>
		internal virtual void SetBendLock(FamilyInstance bend, bool value)
		{
			bend.SetValue(KnownParameters.IsLockExtraAngle, value);

			if (value)
				bend.SetValue(KnownParameters.IsBendOffsetManual, false);
		}

		/// <summary>
		/// Exchanges the start and end leg lengths in one transaction, regenerating before each
		/// write. Returns false without changing anything when CanAttachConnector refuses.
		/// </summary>
		internal virtual bool ReconcileWithDocument(FamilyInstance bend)
		{
			bool succeeded = false;

			bend.Document.RunInTransaction(TransactionNames.ChangeBendSize, () =>
			{
				double startLength = GetStartLength(bend);
				double endLength = GetEndLength(bend);

				if (!CanAttachConnector(bend))
				{
					succeeded = false;
					return;
				}

				bend.Document.Regenerate();
				SetStartLength(bend, endLength);
				bend.Document.Regenerate();
				SetEndLength(bend, startLength);
				succeeded = true;
			});

			return succeeded;
		}

		/// <summary>
		/// Example: BendOriginToEnd 10, doubled to 20 when the length is overridden, minus BendAdd
		/// 3 gives 17.
		/// </summary>
		internal virtual double GetBendDifference(FamilyInstance bend)
		{
			double length = bend.Symbol.GetValue<double>(KnownParameters.BendOriginToEnd);

			if (IsLengthOverridden(bend))
				length *= 2.0;

			double bendAdd = bend.GetValue<double>(KnownParameters.BendAdd);
			return length - bendAdd;
		}

		/// <summary>
		/// Only subclasses that enable the alternate length consult the type-level ConnectByAxis
		/// value.
		/// </summary>
		internal bool IsLengthOverridden(FamilyInstance bend)
		{
			if (IsAlternateLengthEnabled)
				return bend.GetValue(KnownParameters.ConnectByAxis, false, ParameterScope.Type);

			return false;
		}

		private protected virtual string LengthParameterName => KnownParameters.BENDSIZE;

		/// <summary>
		/// Throws unless overridden; it is reached only when IsLengthOverridden is true.
		/// </summary>
		private protected virtual double GetBaseBendLength(FamilyInstance bend, bool isStartConnector, BendFamilyConfigurationData bendData)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// For the start connector it checks the end leg, and for the other connector the start
		/// leg. A fixed end, or a set LengthParameterName flag, returns the plain difference. A leg
		/// short of its target reduces the difference by the shortfall. Example: difference 17, leg
		/// 2, target 5 gives 17 − 3 = 14.
		/// </summary>
		internal double GetBendDifference(FamilyInstance bend, Connector connector, BendFamilyConfigurationData bendData)
		{
			bool isStartConnector = IsStartConnector(connector);

			if (IsLengthOverridden(bend))
			{
				return bend.Symbol.GetValue<double>(KnownParameters.BendOriginToEnd)
					- GetBaseBendLength(bend, isStartConnector, bendData);
			}

			double difference = GetBendDifference(bend);
			double length;

			if (!isStartConnector)
			{
				if (bend.GetValue<bool>(LengthParameterName))
					return difference;

				length = GetStartLength(bend);
			}
			else
			{
				if (IsEndFixed(bend))
					return difference;

				length = GetEndLength(bend);
			}

			double targetLength = isStartConnector
				? GetTargetLengthForConnector(bend, bendData)
				: GetTargetStartLength(bend, bendData);

			if (length >= targetLength)
				return difference;

			double delta = targetLength - length;
			return difference - delta;
		}

		internal virtual double GetTargetLengthForConnector(FamilyInstance bend, BendFamilyConfigurationData bendData)
		{
			return GetTargetStartLength(bend, bendData);
		}

		private protected virtual bool IsAlternateLengthEnabled => false;

		/// <summary>
		/// Acts only when the offset is manual, or locked while the type's ConnectByAxis is false.
		/// A locked bend is unlocked and switched to manual. Example: contour 6, start leg 2,
		/// offset 1 sets BendOffset to 5.
		/// </summary>
		private protected void AdjustBendOffset(FamilyInstance bend, double offset)
		{
			bool isLocked = HasBendLock(bend);

			if (bend.GetValue<bool>(KnownParameters.IsBendOffsetManual)
				|| isLocked && !bend.GetValue(KnownParameters.ConnectByAxis, false, ParameterScope.Type))
			{
				double contourLength = bend.GetValue<double>(KnownParameters.BendOriginToContour);

				if (isLocked)
				{
					SetBendLock(bend, false);
					bend.SetValue(KnownParameters.IsBendOffsetManual, true);
				}

				double startLength = GetStartLength(bend);
				double startOffset = contourLength - startLength;
				bend.SetValue(KnownParameters.BendOffset, startOffset + offset);
			}
		}

		/// <summary>
		/// Grows the leg on the connector's side by value. A bend joined to a conduit is also moved
		/// by value along the connector's Z axis.
		/// </summary>
		internal virtual void AdjustConnectorBend(Connector connector, double value, bool createTransaction = false)
		{
			FamilyInstance bend = connector.Owner as FamilyInstance;

			if (IsStartConnector(connector))
				AddToStartLength(bend, value, createTransaction);
			else
				AddToEndLength(bend, value);

			if (IsConnectedToConduit(connector))
				bend.MoveElement(connector.CoordinateSystem.BasisZ.Multiply(value));
		}

		internal void AddToStartLength(FamilyInstance bend, double delta, bool createTransaction = false)
		{
			SetStartLength(bend, GetStartLength(bend) + delta, createTransaction);
		}

		internal void AddToEndLength(FamilyInstance bend, double delta)
		{
			SetEndLength(bend, GetEndLength(bend) + delta);
		}

		internal (ParameterControl Start, ParameterControl End) GetConnectorPair(FamilyInstance bend)
		{
			(Connector start, Connector end) = GetBendConnectors(bend);
			return (new ParameterControl(start), new ParameterControl(end));
		}

		/// <summary>
		/// Total leg length is the stored leg plus the extension; the setters subtract the same
		/// extension, so a set followed by a get round-trips while the extension is unchanged.
		/// </summary>
		internal virtual double GetStartTotalLength(FamilyInstance bend)
		{
			return GetStartLength(bend) + GetStartExtension(bend);
		}

		internal virtual void SetStartTotalLength(FamilyInstance bend, double value)
		{
			SetStartLength(bend, value - GetStartExtension(bend));
		}

		internal virtual double GetEndTotalLength(FamilyInstance bend)
		{
			return GetEndLength(bend) + GetEndExtension(bend);
		}

		internal virtual void SetEndTotalLength(FamilyInstance bend, double value)
		{
			SetEndLength(bend, value - GetEndExtension(bend));
		}

		/// <summary>
		/// Example: diameter 1, radius 2, angle π/2 gives (0.5 + 2) × tan(π/4) = 2.5.
		/// </summary>
		private protected virtual double ComputeBendTotal(FamilyInstance bend)
		{
			double radius = bend.GetValue<double>(KnownParameters.BendRadius);
			double angle = bend.GetValue<double>(KnownParameters.BendAngle);
			double diameter = bend.get_Parameter(BuiltInParameter.RBS_CONDUIT_DIAMETER_PARAM).AsDouble();

			return (diameter / 2.0 + radius) * Math.Tan(angle / 2.0);
		}

		private protected virtual double GetStartExtension(FamilyInstance bend)
		{
			return ComputeBendTotal(bend);
		}

		private protected virtual double GetEndExtension(FamilyInstance bend)
		{
			return ComputeBendTotal(bend);
		}

		/// <summary>
		/// Chooses the start or end offset by the connector's side, using the connector's owner as
		/// the bend.
		/// </summary>
		internal double GetConnectorOffset(Connector connector)
		{
			FamilyInstance bend = connector.Owner as FamilyInstance;

			if (IsStartConnector(connector))
				return GetStartConnectorOffset(bend);

			return GetEndConnectorOffset(bend);
		}

		/// <summary>
		/// Reads the BendAngle instance parameter.
		/// </summary>
		internal virtual double GetBendRadius(FamilyInstance bend)
		{
			return bend.GetValue<double>(KnownParameters.BendAngle);
		}

		/// <summary>
		/// Writes nothing when the value equals the current BendAngle within tolerance; otherwise
		/// it sets the override flag and stores the value as the override.
		/// </summary>
		internal virtual void SetBendRadius(FamilyInstance bend, double value)
		{
			double currentValue = bend.GetValue<double>(KnownParameters.BendAngle);

			if (DoubleTolerance.AreEqual(value, currentValue, null))
				return;

			bend.SetValue(KnownParameters.IsBendAngleOverridden, true);
			bend.SetValue(KnownParameters.BendAngleOverride, value);
		}
	}
}
