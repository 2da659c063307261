/*
 * Computes and writes bend geometry for a Revit FamilyInstance by reading and setting its
 * parameters through ConnectorFilters. Every parameter name comes from ResourceStrings, and every
 * flag, index, scope and numeric factor comes from StateCodes. BendFamilyCalculator fills in the
 * BendFamilyProcessor hooks for start, end and base lengths, connector offsets, and which
 * connector counts as the start. The minimum leg length taken from BendFamilyConfigurationData
 * feeds both GetBaseBendLength and GetTargetStartLength. Several setters write a shared flag
 * parameter and the bend lock, and SetBaseLength reads both, so the order in which the setters run
 * changes what SetBaseLength writes.
 */
using System.Linq;
using Autodesk.Revit.DB;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
    sealed class BendFamilyCalculator : BendFamilyProcessor
    {
        #region Constructors

        public BendFamilyCalculator()
        {
        }
        #endregion // Constructors

        #region Protected Properties
        /// <summary>
        /// The result depends only on a StateCodes constant and never on any instance.
        /// </summary>
        private protected override bool IsAlternateLengthEnabled => StateCodes.GetConstant(74852) != 0;

        private protected override string LengthParameterName => ResourceStrings.GetString(257017);
        #endregion // Protected Properties

        #region Private Protected Methods
        /// <summary>
        /// Starts from the side's stored length and raises it by each shortfall it finds, so the
        /// result is never below that stored length.
        /// </summary>
        private protected override double GetBaseBendLength(FamilyInstance element, bool isEndConnector, BendFamilyConfigurationData bendFamilyConfigurationData)
        {
            // The index picks which numbered pair of parameter names Holder0332.Apply builds, so
            // the length and leg length are read for one side only.
            int index = isEndConnector
                ? StateCodes.GetConstant(74860)
                : StateCodes.GetConstant(74856);

            double length = ConnectorFilters.GetParameterValue<double>(element, Holder0332.Apply(ResourceStrings.GetString(305891), index), StateCodes.GetDouble(74864), (ParameterScope)StateCodes.GetConstant(74872));
            double legLength = ConnectorFilters.GetParameterValue<double>(element, Holder0332.Apply(ResourceStrings.GetString(305918), index), StateCodes.GetDouble(74876), (ParameterScope)StateCodes.GetConstant(74884));
            double offsetDistance = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(257694), StateCodes.GetDouble(74888), (ParameterScope)StateCodes.GetConstant(74896));

            // Worked case: leg length 3 and offset 1 give delta 2, and a minimum of 2.5 adds 0.5,
            // so a length of 10 becomes 10.5.
            double delta = legLength - offsetDistance;

            var p = bendFamilyConfigurationData.GetLookupItem(element);
            double minLegLength = Iron.Invoke(p) + StaticHolder0643.Invoke(p);

            if (delta < minLegLength)
            {
                double diff = minLegLength - delta;

                length += diff;
            }

            double connectorLength = ConnectorFilters.GetParameterValue<double>(element, isEndConnector ? ResourceStrings.GetString(258147) : ResourceStrings.GetString(258118), StateCodes.GetDouble(74900), (ParameterScope)StateCodes.GetConstant(74908));

            // The connector length is checked against a scaled copy of the same minimum, and any
            // shortfall is added on top of the first correction.
            var minConnectorLength = StateCodes.GetDouble(74912) * minLegLength;

            if (connectorLength < minConnectorLength)
            {
                double diff = minConnectorLength - connectorLength;

                length += diff;
            }

            // The two corrections are independent, so both can apply in one call.
            return length;
        }
        private protected override void AttachStartConnector(FamilyInstance element)
        {
            // Writes only a flag parameter, the same one SetStartLength writes before it sets the
            // length.
            ConnectorFilters.SetParameterValue(element, LengthParameterName, StateCodes.GetConstant(74920) != 0, StateCodes.GetConstant(74924) != 0, (ParameterScope)StateCodes.GetConstant(74928));
        }
        private protected override void AttachEndConnector(FamilyInstance element)
        {
            // Sets the bend lock before the flag that SetEndLength writes and SetBaseLength reads
            // as its early-exit guard.
            SetBendLock(element, StateCodes.GetConstant(74932) != 0);

            ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(256831), StateCodes.GetConstant(74936) != 0, StateCodes.GetConstant(74940) != 0, (ParameterScope)StateCodes.GetConstant(74944));
        }
        private protected override bool CanAttachConnector(FamilyInstance element)
        {
            // The answer comes from a constant and ignores the element.
            return StateCodes.GetConstant(74948) != 0;
        }
        private protected override bool IsEndFixed(FamilyInstance element)
        {
            return StateCodes.GetConstant(74952) != 0;
        }
        #endregion // Private Protected Methods

        #region Internal Methods
        internal override double GetTargetStartLength(FamilyInstance element, BendFamilyConfigurationData bendFamilyConfigurationData)
        {
            var p = bendFamilyConfigurationData.GetLookupItem(element);

            // Uses the same sum as minLegLength in GetBaseBendLength, so the two methods stay in
            // step if the lookup changes.
            return Iron.Invoke(p) + StaticHolder0643.Invoke(p);
        }
        internal override double GetStartLength(FamilyInstance element)
        {
            return ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(258147), StateCodes.GetDouble(74956), (ParameterScope)StateCodes.GetConstant(74964));
        }
        internal override void SetStartLength(FamilyInstance element, double length, bool ignoreOffset = default)
        {
            // ignoreOffset defaults to false, so the offset is adjusted unless the caller opts
            // out. It runs before radius and angle are read, so those reads see any change it
            // makes.
            if (ignoreOffset is false)
            {
                AdjustBendOffset(element, length);
            }

            double radius = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(257665), StateCodes.GetDouble(74968), (ParameterScope)StateCodes.GetConstant(74976));
            double angle = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(257590), StateCodes.GetDouble(74980), (ParameterScope)StateCodes.GetConstant(74988));

            // Worked case: with radius 2 and StaticHolder0852 returning 0.5, the extension is 1,
            // so a requested length of 10 is stored as 11.
            double extension = radius * StaticHolder0852.Apply(angle / StateCodes.GetDouble(74992));
            var totalLength = length + extension;

            // The flag is written before the length value on every call.
            ConnectorFilters.SetParameterValue(element, LengthParameterName, StateCodes.GetConstant(75000) != 0, StateCodes.GetConstant(75004) != 0, (ParameterScope)StateCodes.GetConstant(75008));
            ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(256761), totalLength, StateCodes.GetConstant(75012) != 0, (ParameterScope)StateCodes.GetConstant(75016));
        }
        internal override double GetEndLength(FamilyInstance element)
        {
            return ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(258118), StateCodes.GetDouble(75020), (ParameterScope)StateCodes.GetConstant(75028));
        }
        internal override void SetEndLength(FamilyInstance element, double length)
        {
            double total = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(258290), StateCodes.GetDouble(75032), (ParameterScope)StateCodes.GetConstant(75040));
            double endLength = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(258118), StateCodes.GetDouble(75044), (ParameterScope)StateCodes.GetConstant(75052));
            // The part of the total that is not the end length is kept, so only the end portion
            // changes.
            double remainder = total - endLength;

            ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(256831), StateCodes.GetConstant(75056) != 0, StateCodes.GetConstant(75060) != 0, (ParameterScope)StateCodes.GetConstant(75064));
            SetBendLock(element, StateCodes.GetConstant(75068) != 0);
            // Worked case: a total of 20 with an end length of 5 leaves 15, and a new length of 7
            // writes 22.
            ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(256792), remainder + length, StateCodes.GetConstant(75072) != 0, (ParameterScope)StateCodes.GetConstant(75076));
        }
        internal override bool IsStartConnector(Connector connector)
        {
            // The predicate becomes 0 or 1 and is compared with a constant, so start-ness is
            // either the predicate or its negation.
            return (RetryPolicy5.Invoke(StateHolder068.Invoke(connector)) ? 1 : 0) == StateCodes.GetConstant(75080);
        }
        private protected override System.ValueTuple<Connector, Connector> GetBendConnectors(FamilyInstance element)
        {
            // Fixed StateCodes indexes are used on the array, so an instance with too few
            // connectors throws IndexOutOfRangeException.
            var c = StateHolder312.Invoke(IvoryAnchor.Invoke(SingletonHolder0905.Invoke(element))).Cast<Connector>().ToArray();

            // The IsConnectedToConduit predicate applied to one connector decides the order of the
            // returned pair.
            if (RetryPolicy5.Invoke(StateHolder068.Invoke(c[StateCodes.GetConstant(75084)])) is false)
            {
                return new(c[StateCodes.GetConstant(75088)], c[StateCodes.GetConstant(75092)]);
            }

            return new(c[StateCodes.GetConstant(75096)], c[StateCodes.GetConstant(75100)]);
        }
        internal override double GetStartConnectorOffset(FamilyInstance element)
        {
            double endLength = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(258118), StateCodes.GetDouble(75104), (ParameterScope)StateCodes.GetConstant(75112));
            double offset = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(257694), StateCodes.GetDouble(75116), (ParameterScope)StateCodes.GetConstant(75124));
            double extent = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(257650), StateCodes.GetDouble(75128), (ParameterScope)StateCodes.GetConstant(75136));
            double width = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(260028), StateCodes.GetDouble(75140), (ParameterScope)StateCodes.GetConstant(75148));

            // The start offset is built from the end length, and its offset term is scaled by a
            // StateCodes factor, while the width enters divided by a StateCodes divisor.
            return endLength + offset * StateCodes.GetDouble(75152) + extent + width / StateCodes.GetDouble(75160);
        }
        internal override double GetEndConnectorOffset(FamilyInstance element)
        {
            double startLength = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(258147), StateCodes.GetDouble(75168), (ParameterScope)StateCodes.GetConstant(75176));
            double offset = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(257694), StateCodes.GetDouble(75180), (ParameterScope)StateCodes.GetConstant(75188));
            double extent = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(257650), StateCodes.GetDouble(75192), (ParameterScope)StateCodes.GetConstant(75200));
            double width = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(260028), StateCodes.GetDouble(75204), (ParameterScope)StateCodes.GetConstant(75212));

            // The end offset mirrors the start offset but is built from the start length and uses
            // the offset unscaled.
            return startLength + offset + extent + width / StateCodes.GetDouble(75216);
        }
        internal override bool IsConnectedToConduit(Connector connector)
        {
            return RetryPolicy5.Invoke(StateHolder068.Invoke(connector));
        }
        internal override double GetBaseLength(FamilyInstance element)
        {
            return ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(260061), StateCodes.GetDouble(75224), (ParameterScope)StateCodes.GetConstant(75232));
        }
        internal override void SetBaseLength(FamilyInstance element, double baseLength)
        {
            double currentBaseLength = GetBaseLength(element);
            // Worked case: moving the base from 10 to 12 gives delta 2, so a width of 3 writes 5
            // to a different parameter than the one read.
            double delta = baseLength - currentBaseLength;
            double width = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(260028), StateCodes.GetDouble(75236), (ParameterScope)StateCodes.GetConstant(75244));

            ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(259843), width + delta, StateCodes.GetConstant(75248) != 0, (ParameterScope)StateCodes.GetConstant(75252));

            // The width update above always happens, and the copy below is skipped when the bend
            // lock is set or the shared flag reads true.
            if (HasBendLock(element) || ConnectorFilters.GetParameterValue<bool>(element, ResourceStrings.GetString(256831), StateCodes.GetConstant(75256) != 0, (ParameterScope)StateCodes.GetConstant(75260)))
            {
                return;
            }

            double value = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(257727), StateCodes.GetDouble(75264), (ParameterScope)StateCodes.GetConstant(75272));

            // Copies one parameter's current value into the same parameter that SetEndLength
            // writes, then sets the flag the guard reads.
            ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(256792), value, StateCodes.GetConstant(75276) != 0, (ParameterScope)StateCodes.GetConstant(75280));
            ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(256831), StateCodes.GetConstant(75284) != 0, StateCodes.GetConstant(75288) != 0, (ParameterScope)StateCodes.GetConstant(75292));
        }
        #endregion // Internal Methods
    }
}
