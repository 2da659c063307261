using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Electrical.Revit.DuctBank;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    internal sealed partial class FamilyInstanceCommand
    {
        private sealed partial class CollectedResults
        {
            /// <summary>
            /// Writes each duct bank's conduit layout again from the conduits that pass through
            /// it, with the covers its size leaves after the configured paddings. The ids of the
            /// banks it could not update are kept in ElementIds.
            /// </summary>
            internal void CopyElectricalSystems()
            {
                foreach (FamilyInstance instance in Instances)
                {
                    try
                    {
                        var configuration = JsonDeserializer.LoadSettings<DuctBankConfigurationData>(instance.Document);
                        BoundingBoxXYZ box = instance.get_BoundingBox(null);
                        var conduits = new FilteredElementCollector(instance.Document).OfClass(typeof(Conduit))
                            .WherePasses(new BoundingBoxIntersectsFilter(new Outline(box.Min, box.Max)))
                            .Cast<Conduit>().ToArray();
                        var width = ConnectorFilters.GetParameterValue<double>(instance, ResourceStrings.GetString(303801), StateCodes.GetDouble(72252), (ParameterScope)StateCodes.GetConstant(72260));
                        var height = ConnectorFilters.GetParameterValue<double>(instance, ResourceStrings.GetString(303812), StateCodes.GetDouble(72264), (ParameterScope)StateCodes.GetConstant(72272));
                        PlaceDuctBankCommand.PlaceConduits(instance,
                            width - StateCodes.GetDouble(72224) * configuration.HorizontalEndPadding,
                            height - configuration.VerticalTopPadding - configuration.VerticalBottomPadding,
                            PlaceDuctBankCommand.GetConduitPoints(instance, conduits));
                    }
                    catch (Exception)
                    {
                        ElementIds.Add(instance.Id);
                    }
                }
            }
        }
    }
}
