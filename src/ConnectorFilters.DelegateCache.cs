/*
 * Small instance methods that serve as delegates for LINQ queries over Revit data: they pair link
 * instances with their documents, read families, levels, fill patterns, graphics styles and
 * dimension types, classify MEP connectors, and pick fabrication service buttons. Most of them
 * forward to shared delegate fields such as LinkedDocumentAccessor, NameGetter, ElementIdAccessor
 * and ConnectorTypeGetter. Many compare a value with an integer or double read from StateCodes
 * instead of a literal. GetSortedSymbolNames builds its selector delegates on first use, stores
 * them in fields and reuses them on later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;

namespace alleBex
{
	internal static partial class ConnectorFilters
	{
		internal sealed partial class DelegateCache
		{
			internal ValueTuple<RevitLinkInstance, Document> CreateLinkPair(RevitLinkInstance link)
			{
				// The linked document is looked up once and carried in the pair, so
				// HasLinkedDocument, GetLinkDocumentTitle and GetLinkDocumentName can read it
				// without asking the link again.
				return new ValueTuple<RevitLinkInstance, Document>(link, LinkedDocumentAccessor.Invoke(link));
			}

			internal bool HasLinkedDocument(ValueTuple<RevitLinkInstance, Document> pair)
			{
				// A pair whose document is null is rejected here, so a query can filter such links
				// out before it reads titles or names.
				return pair.Item2 != null;
			}

			internal string GetLinkDocumentTitle(ValueTuple<RevitLinkInstance, Document> pair)
			{
				return DocumentTitleAccessor.Invoke(pair.Item2);
			}

			internal string GetLinkDocumentName(ValueTuple<RevitLinkInstance, Document> pair)
			{
				return ConnectorFilters.GetDocumentName(pair.Item2);
			}

			internal ValueTuple<RevitLinkInstance, Document> IdentityLinkPair(ValueTuple<RevitLinkInstance, Document> pair)
			{
				return pair;
			}

			internal string GetLinkName(RevitLinkInstance link)
			{
				// Gives the same result as GetLinkDocumentName, but it looks up the document from
				// the link directly instead of reading a pair built by CreateLinkPair.
				return ConnectorFilters.GetDocumentName(LinkedDocumentAccessor.Invoke(link));
			}

			internal Family GetFamily(FamilySymbol symbol)
			{
				return SymbolFamilyGetter.Invoke(symbol);
			}

			internal ElementId GetFamilyId(Family family)
			{
				return ElementIdAccessor.Invoke(family);
			}

			internal IEnumerable<ElementId> GetFamilyElementIds(Family family)
			{
				return FamilyElementIdsGetter.Invoke(family);
			}

			internal double GetLevelElevation(Level level)
			{
				return LevelElevationGetter.Invoke(level);
			}

			internal ValueTuple<Level, int> CreateLevelTuple(Level level, int index)
			{
				return new ValueTuple<Level, int>(level, index);
			}

			internal bool IsViewValid(View3D view)
			{
				return StateCodes.GetInt32(137656) != 0;
			}

			internal ElementId GetViewId(UIView uiView)
			{
				return ViewIdGetter.Invoke(uiView);
			}

			internal bool MatchesCategory(Element element)
			{
				return StringEquality.Evaluate(ConnectorFilters.GetElementCategory(element), CategoryIdProvider.Evaluate());
			}

			internal bool IsFillPatternUsable(FillPatternElement fillPattern)
			{
				return ElementValidator.Invoke(fillPattern);
			}

			internal bool IsSolidFillPattern(FillPatternElement fillPattern)
			{
				// The fill pattern is taken from the element first and its target is read from it.
				// The target is cast to int so it can be compared with the code from StateCodes.
				return (int)FillPatternTargetOf.Invoke(FillPatternOf.Invoke(fillPattern)) == StateCodes.GetInt32(137660);
			}

			internal string GetFillPatternName(FillPatternElement fillPattern)
			{
				return NameGetter.Invoke(fillPattern);
			}

			internal string IdentityString(string value)
			{
				return value;
			}

			internal bool HasGraphicsStyle(ValueTuple<string, GraphicsStyle> entry)
			{
				return ElementValidator.Invoke(entry.Item2);
			}

			internal string GetGraphicsStyleName(ValueTuple<string, GraphicsStyle> entry)
			{
				return entry.Item1;
			}

			internal ElementId GetGraphicsStyleId(ValueTuple<string, GraphicsStyle> entry)
			{
				return ElementIdAccessor.Invoke(entry.Item2);
			}

			internal bool IsLinearDimensionType(DimensionType dimensionType)
			{
				// Reads a value of the dimension type through PrimaryInstanceHolder and compares
				// its integer form with a StateCodes value.
				return (int)PrimaryInstanceHolder.Invoke(dimensionType) == StateCodes.GetInt32(137664);
			}

			internal bool IsInCategoryOfType(Element element)
			{
				// The element's category is reduced to a string through two getters and compared
				// as text with the value from SingletonHolderSix5.
				return StringEquality.Evaluate(CategoryGetter.Invoke(ElementCategoryGetter.Invoke(element)), SingletonHolderSix5.Evaluate());
			}

			internal string IdentityText(string name)
			{
				return name;
			}

			internal Family GetSymbolFamily(FamilySymbol symbol)
			{
				return SymbolFamilyGetter.Invoke(symbol);
			}

			internal string GetFamilyGroupName(IGrouping<Family, FamilySymbol> group)
			{
				return NameGetter.Invoke(TenthHolder.Invoke(group));
			}

			internal string[] GetSortedSymbolNames(IGrouping<Family, FamilySymbol> group)
			{
				// On the first call the null-coalescing assignment stores the delegate in
				// FamilySymbolNameSelector, and later calls reuse it. The delegate is bound to
				// Instance, not to this object.
				IEnumerable<string> source = group.Select(FamilySymbolNameSelector ?? (FamilySymbolNameSelector = new Func<FamilySymbol, string>(Instance.GetSymbolName)));
				Func<string, string> keySelector;
				// The key selector is cached the same way. With an identity key, OrderBy sorts the
				// names with the default string comparer.
				if ((keySelector = NameKeySelector) == null)
				{
					keySelector = (NameKeySelector = new Func<string, string>(Instance.IdentityKey));
				}
				// ToArray runs the projection and the sort at once and returns a fixed copy of the
				// names.
				return source.OrderBy(keySelector).ToArray();
			}

			internal string GetSymbolName(FamilySymbol symbol)
			{
				return NameGetter.Invoke(symbol);
			}

			internal string IdentityKey(string value)
			{
				return value;
			}

			internal ElementId GetElementId(Element element)
			{
				return ElementIdAccessor.Invoke(element);
			}

			internal int GetConnectorId(Connector connector)
			{
				return ConnectorIdGetter.Invoke(connector);
			}

			internal bool IsConnectorConnected(Connector connector)
			{
				return StateCodes.GetInt32(137668) != 0;
			}

			internal Element GetConnectorOwner(Connector connector)
			{
				return ConnectorFilters.GetOwner(connector);
			}

			internal bool IsElementConnectable(Element owner)
			{
				return ConnectorFilters.IsConnectable(owner);
			}

			internal IEnumerable<ElementId> GetConnectedElementIds(Element element)
			{
				// FindConnected runs with the Connected kind, and the found elements are mapped to
				// their ids.
				return ConnectorFilters.ToElementIds(ConnectorFilters.FindConnected(element, ConnectedElementKind.Connected));
			}

			internal IEnumerable<Element> GetConnectedElements(Element element)
			{
				// Each flag is true when its StateCodes value is nonzero.
				return ConnectorFilters.CollectConnectedElements(element, StateCodes.GetInt32(137672) != 0, StateCodes.GetInt32(137676) != 0);
			}

			internal IEnumerable<Element> GetConnectedElementsFiltered(Element element)
			{
				return ConnectorFilters.CollectConnectedElementsFiltered(element, StateCodes.GetInt32(137680) != 0, StateCodes.GetInt32(137684) != 0);
			}

			internal IEnumerable<Element> GetConnectedElementsArray(Element element)
			{
				// Works like GetConnectedElementsFiltered with different flag codes, but copies
				// the result into an array before returning it.
				return ConnectorFilters.CollectConnectedElementsFiltered(element, StateCodes.GetInt32(137688) != 0, StateCodes.GetInt32(137692) != 0).ToArray();
			}

			internal int GetConnectorStatus(Connector connector)
			{
				// Returns one of two StateCodes values, chosen by the boolean that BoolGetter
				// reads from the connector's info.
				if (!BoolGetter.Invoke(ConnectorInfoGetter.Invoke(connector)))
				{
					return StateCodes.GetInt32(137696);
				}
				return StateCodes.GetInt32(137700);
			}

			internal int GetConnectorFlags(Connector connector)
			{
				return ConnectorIdGetter.Invoke(connector);
			}

			internal IEnumerable<ConduitSize> GetConduitSizes(KeyValuePair<string, ConduitSizes> entry)
			{
				return ThemeHolder2.Evaluate(ref entry);
			}

			internal bool IsConduitConnector(Connector connector)
			{
				// The type match becomes 1 or 0 and is compared with a code. If the code is 1,
				// matching connectors return true. If it is 0, every other type returns true.
				return ((int)ConnectorTypeGetter.Invoke(connector) == StateCodes.GetInt32(137704) ? 1 : 0) == StateCodes.GetInt32(137708);
			}

			internal bool IsDomainMatch(Connector connector)
			{
				Domain item = DomainGetter.Invoke(connector);
				// The array's length, the slot written and the domain value stored all come from
				// StateCodes. The connector's domain is then looked up in that array.
				Domain[] array = DomainArrayFactory.CreateDomainArray(StateCodes.GetInt32(137712));
				array[StateCodes.GetInt32(137716)] = (Domain)StateCodes.GetInt32(137720);
				// The membership result, as 1 or 0, is compared with a code in the same way as in
				// IsConduitConnector.
				return (Sequences.Contains<Domain>(item, array) ? 1 : 0) == StateCodes.GetInt32(137724);
			}

			internal bool HasConnectorInfo(Connector connector)
			{
				MEPConnectorInfo mEPConnectorInfo = ConnectorInfoGetter.Invoke(connector);
				// When the connector has no info, BoolGetter is skipped and a fixed StateCodes
				// value decides the result.
				if (mEPConnectorInfo != null)
				{
					return BoolGetter.Invoke(mEPConnectorInfo);
				}
				return StateCodes.GetInt32(137728) != 0;
			}

			internal bool IsPipeConnector(Connector connector)
			{
				// MatchesConnector's result, as 1 or 0, is compared with a code, so the code
				// decides whether a match or a non-match returns true.
				return (ConnectorFilters.MatchesConnector(connector) ? 1 : 0) == StateCodes.GetInt32(137732);
			}

			internal bool IsDuctConnector(Connector connector)
			{
				return (int)ConnectorTypeGetter.Invoke(connector) == StateCodes.GetInt32(137736);
			}

			internal int GetConnectorRank(Connector connector)
			{
				return ConnectorIdGetter.Invoke(connector);
			}

			internal bool IsCableTrayConnector(Connector connector)
			{
				return (int)ConnectorTypeGetter.Invoke(connector) == StateCodes.GetInt32(137756);
			}

			internal bool AreConnectorsAligned(IList<Connector> connectors)
			{
				// Takes the connectors at two indexes from StateCodes, gets a point from each
				// one's orientation and compares the points within a tolerance from StateCodes.
				// The list must be long enough for both indexes.
				return ConnectorFilters.AreSamePosition(ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(ConnectorListIndexer.Invoke(connectors, StateCodes.GetInt32(137760)))), ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(ConnectorListIndexer.Invoke(connectors, StateCodes.GetInt32(137764)))), StateCodes.GetDouble(137768));
			}

			internal bool IsSpaceConnector(Connector connector)
			{
				return (int)ConnectorTypeGetter.Invoke(connector) == StateCodes.GetInt32(137776);
			}

			internal bool HasDirectionFlag(Connector connector)
			{
				return (ConnectorFilters.MatchesConnector(connector) ? 1 : 0) == StateCodes.GetInt32(137780);
			}

			internal bool IsLineVertical(Line line)
			{
				// The direction component is compared for exact equality with a StateCodes double,
				// with no tolerance, unlike AreConnectorsAligned.
				return LineDirectionGetter.Invoke(LineDirectionProvider.Invoke(line)) == StateCodes.GetDouble(137784);
			}

			internal double GetLineLength(Line line)
			{
				return LineLengthGetter.Invoke(line);
			}

			internal int GetFabricationServiceId(FabricationService service)
			{
				return FabricationServiceIdOf.Invoke(service);
			}

			internal string GetFabricationServiceName(FabricationService service)
			{
				// The registry object is fetched twice from the service. A lookup key is built
				// from resource string 3511 plus an integer code, the name is read with that key,
				// and the name is passed to StringFormatter with an empty character array.
				return StringFormatter.Invoke(ServiceNameGetter.Invoke(ProtectedRegistryHolder.Invoke(service), ColorPalette.Invoke(ProtectedRegistryHolder.Invoke(service), ResourceStrings.GetString(3511)) + StateCodes.GetInt32(137792)), Array.Empty<char>());
			}

			internal int IdentityInt(int value)
			{
				return value;
			}

			internal FabricationServiceButton GetButtonFromTriple(ValueTuple<int, int, FabricationServiceButton> triple)
			{
				// The two integers in the triple are not read here; only the button is returned.
				return triple.Item3;
			}

			internal bool IsButtonEnabled(FabricationServiceButton button)
			{
				return ButtonEnabledChecker.Invoke(button);
			}

			internal FabricationServiceButton GetButtonFromPair(ValueTuple<int, int, FabricationServiceButton> triple)
			{
				return triple.Item3;
			}

			internal bool IsButtonVisible(FabricationServiceButton button)
			{
				// Uses the same checker as IsButtonEnabled, so the two methods give the same
				// result for a given button.
				return ButtonEnabledChecker.Invoke(button);
			}

			internal bool HasButton(ValueTuple<FabricationServiceButton, int> pair)
			{
				// Pairs without a button are filtered out here before anything reads the button.
				return pair.Item1 != null;
			}
		}
	}
}
