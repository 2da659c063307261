/*
 * Adds extension helpers for Revit: reading a face's label text, mapping face labels to the
 * nearest connectors, and finding which service buttons give a usable fabrication part.
 * AssignConnectorLabels calls GetLabelText to build the keys it stores in the caller's dictionary.
 * GetServiceButtonPairs is a lazy iterator, so it creates and checks each candidate part only
 * while the caller enumerates it.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using System;
using System.Collections.Generic;
using System.Linq;
using Document = Autodesk.Revit.DB.Document;

namespace alleBex
{
	internal static class FabricationExtensions
	{
		public static string GetLabelText(this Document _Doc, Reference _face)
		{
			// The raw text is read from the face reference. The resource marker's position in it
			// decides whether only the text after the marker is returned.
			string result = AddressBook.Invoke(_face, _Doc);
			int num = StaticHolder02.Invoke(result, ResourceStrings.GetString(154942), (StringComparison)StateCodes.GetConstant(33320));
			if (num > StateCodes.GetConstant(33324))
			{
				// The marker's length is added to its position, so the returned text starts just
				// past the marker.
				return StaticHolder962.Invoke(result, num + StaticHolder305.Call(ResourceStrings.GetString(154942)));
			}
			return result;
		}

		public static void AssignConnectorLabels(this Element _element, Document _Doc, View _View, IEnumerable<Connector> _conninfo, Dictionary<string, Connector> ductWireOpenings)
		{
			FamilyInstance familyInstance = FamilyInstanceCastHelper.AsFamilyInstance(_element);
			// Elements that are not family instances add no entries.
			if (familyInstance == null)
			{
				return;
			}
			IEnumerator<ElementId> enumerator = InstanceHolder1008.Invoke(InstanceHolder0884.Invoke(familyInstance));
			try
			{
				while (EnumeratorHelper.MoveNextObject(enumerator))
				{
					ElementId current = LocaleSelector.Invoke(enumerator);
					// Each related element's geometry is read in the given view. Its planar faces
					// are then matched to connectors by position.
					ElementGeometry _face = ConnectorFilters.ToContext(ReminderService.Invoke(_Doc, current), _View, StateCodes.GetConstant(33328) != 0);
					IEnumerator<PlanarFace> enumerator2 = SelfInstanceHolder047.Invoke(_face.GetPlanarFaces());
					try
					{
						while (EnumeratorHelper.MoveNextObject(enumerator2))
						{
							PlanarFace current2 = StaticHolder039.Invoke(enumerator2);
							// The face point is transformed by the geometry's transform so it can
							// be compared with the connector positions.
							XYZ targetPoint = _face.TransformPoint(SelfInstanceHolder1053.Invoke(current2));
							IEnumerable<Connector> arg = _conninfo;
							// targetPoint is declared inside the loop, so each lambda captures the
							// point of its own face.
							Func<Connector, bool> func = (Connector x) => StaticHolder0797.Invoke(Juniper2.Invoke(x), targetPoint) < StateCodes.GetDouble(125524);
							IEnumerable<Connector> enumerable = arg.Where(func);
							if (enumerable.Any())
							{
								string key = _Doc.GetLabelText(SingletonHolder513.Invoke(current2));
								// The connector chosen is the nearest one among those within the
								// distance tolerance. It is stored under the face's label text.
								InstanceHolder0014.Invoke(ductWireOpenings, key, SequenceHelpers.FirstItem(SequenceHelpers.SortBy(enumerable, (Connector x) => StaticHolder0797.Invoke(Juniper2.Invoke(x), targetPoint))));
							}
						}
					}
					finally
					{
						if (enumerator2 != null)
						{
							DisposeHelper.DisposeObject(enumerator2);
						}
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					DisposeHelper.DisposeObject(enumerator);
				}
			}
		}

		public static IEnumerable<ValueTuple<FabricationPart, FabricationServiceButton>> GetServiceButtonPairs(this FabricationConfiguration _fabricationConfig, FabricationPart _fabricationPart)
		{
			IEnumerable<ValueTuple<int, int, FabricationServiceButton>> source = ConnectorFilters.GetButtonEntries(_fabricationConfig, SelfInstanceHolder222.Invoke(_fabricationPart));
			// Only entries whose button text check equals the configured constant are kept.
			ValueTuple<int, int, FabricationServiceButton>[] array = source.Where((ValueTuple<int, int, FabricationServiceButton> xx) => (TextUtilities.Check(ButtonTextGetter.Invoke(xx.Item3)) ? 1 : 0) == StateCodes.GetConstant(125512)).ToArray();
			// Entries are grouped by their second integer. The first group holding a button that
			// matches the part's type is preferred.
			IGrouping<int, ValueTuple<int, int, FabricationServiceButton>>[] groups = array.GroupBy((ValueTuple<int, int, FabricationServiceButton> xx) => xx.Item2).ToArray();
			IGrouping<int, ValueTuple<int, int, FabricationServiceButton>> matchingGroup = groups.FirstOrDefault((IGrouping<int, ValueTuple<int, int, FabricationServiceButton>> x) => x.Any((ValueTuple<int, int, FabricationServiceButton> xx) => StateHolder066.Invoke(xx.Item3, FabricationPartTypeCast.ToFabricationPartType(ConnectorFilters.GetElementType(_fabricationPart)))));
			IEnumerable<FabricationServiceButton> enumerable;
			if (matchingGroup == null)
			{
				// If no group matches, all filtered buttons are tried in their source order.
				enumerable = array.Select((ValueTuple<int, int, FabricationServiceButton> xx) => xx.Item3);
			}
			else
			{
				// OrderByDescending is stable, so the matching group comes first and the other
				// groups keep their original order.
				enumerable = groups.OrderByDescending((IGrouping<int, ValueTuple<int, int, FabricationServiceButton>> x) => x == matchingGroup ? 1 : 0).SelectMany((IGrouping<int, ValueTuple<int, int, FabricationServiceButton>> x) => x).Select((ValueTuple<int, int, FabricationServiceButton> xx) => xx.Item3);
			}
			// Buttons that fail both of the first two checks are judged by the third check against
			// a constant. All others get the constant-based result.
			IEnumerable<FabricationServiceButton> acceptable = enumerable.Where((FabricationServiceButton x) =>
			{
				if (!StaticHolder0265.Invoke(x))
				{
					if (!SharedInstanceHolder91.Invoke(x))
					{
						return (NotificationHub.Invoke(x) ? 1 : 0) == StateCodes.GetConstant(125516);
					}
				}
				return StateCodes.GetConstant(125520) != 0;
			});
			IEnumerator<FabricationServiceButton> enumerator = FabricationEnumeratorWrapper.Invoke(acceptable);
			try
			{
				while (EnumeratorHelper.MoveNextObject(enumerator))
				{
					FabricationServiceButton button = CurrentButtonGetter.Invoke(enumerator);
					FabricationPart fabricationPart;
					// Creating the part for a button is retried with the configured limits. A
					// button whose part cannot be created is skipped.
					if (!RetryHelper.TryWithRetry<FabricationPart>(() => SingletonHolder03810.Call(SelfHolder0342.Invoke(_fabricationPart), button, StateCodes.GetConstant(125532), InstanceHolder0810.Invoke(_fabricationPart)), out fabricationPart, null, null, StateCodes.GetConstant(125564), StateCodes.GetConstant(125568)))
					{
						continue;
					}
					ConnectorType[] types = Array.Empty<ConnectorType>();
					IEnumerable<Connector> connectors = ConnectorFilters.GetConnectors(fabricationPart, types);
					int num = connectors.Count();
					// A part is yielded only if its connector count equals the configured value
					// and it matches the pattern.
					if (num == StateCodes.GetConstant(125572) && CidPatternMatcher.Matches(TypeHolder003.Call(), fabricationPart))
					{
						yield return new ValueTuple<FabricationPart, FabricationServiceButton>(fabricationPart, button);
						continue;
					}
					// A part that fails the checks is passed, by its value, to LocalProbe together
					// with the source part's value. The next button is then tried.
					LocalProbe.Invoke(SelfHolder0342.Invoke(_fabricationPart), ConstantHolder632.Invoke(fabricationPart));
				}
			}
			finally
			{
				// Because this is an iterator, the finally block runs when enumeration ends or the
				// caller disposes the enumerator early.
				if (enumerator != null)
				{
					DisposeHelper.DisposeObject(enumerator);
				}
			}
		}
	}
}
