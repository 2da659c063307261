/*
 * Maps the abstract length and connector operations of BendFamilyProcessor onto named parameters
 * of a Revit FamilyInstance. Parameter names come from ResourceStrings, and reads and writes go
 * through ConnectorFilters.GetParameterValue and SetParameterValue, with extra arguments taken
 * from StateCodes. The parameter named by ResourceStrings.GetString(256831) is shared:
 * SetEndLength, SetBaseLength and AttachEndConnector write a flag to it, IsEndFixed reads it, and
 * SetBaseLength stops early when it reads true. ReconcileWithDocument captures both lengths first,
 * then runs a check and two writes, each through its own ConnectorFilters.RunTransaction call.
 */
using Autodesk.Revit.DB;

using alleBex.Electrical.Revit.SystemFamilies;
using System;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Reads and writes the length parameters of a bend family instance.
    /// </summary>
    internal sealed class BendFamilyHandler : BendFamilyProcessor
    {
        /// <summary>
        /// Enabled whenever the StateCodes constant is nonzero; no instance data is consulted.
        /// </summary>
        private protected override Boolean IsAlternateLengthEnabled
        {
            get
            {
                return StateCodes.GetConstant(74044) != 0;
            }
        }

        /// <summary>
        /// Reads the base bend length from one of two length parameters.
        /// </summary>
        /// <param name="instance">The bend family instance to read.</param>
        /// <param name="useAlternate">Selects which length parameter is read.</param>
        /// <param name="configuration">The bend family configuration.</param>
        /// <returns>The parameter value.</returns>
        private protected override Double GetBaseBendLength(FamilyInstance instance, Boolean useAlternate, BendFamilyConfigurationData configuration)
        {
            FamilyInstance element = instance;
            // The configuration argument plays no part in the result; only useAlternate picks
            // which of the two parameter names is read as a Double.
            String parameterName;
            if (useAlternate)
                parameterName = ResourceStrings.GetString(257375);
            else
                parameterName = ResourceStrings.GetString(257542);
            return ConnectorFilters.GetParameterValue<Double>(element, parameterName, StateCodes.GetDouble(74048), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74056));
        }

        /// <summary>
        /// Name of the Boolean parameter that both AttachStartConnector and SetStartLength write a
        /// StateCodes flag into.
        /// </summary>
        private protected override String LengthParameterName
        {
            get
            {
                return ResourceStrings.GetString(257017);
            }
        }

        /// <summary>
        /// Reads Boolean parameter 257099 as 1 or 0, compares that with a StateCodes constant and
        /// writes the comparison back to the same parameter, so calling it changes the document:
        /// with a constant of 1 the flag keeps its value, with 0 it is inverted. The result is
        /// whatever SetParameterValue returns, which is why ReconcileWithDocument calls it inside a
        /// transaction.
        /// </summary>
        private protected override Boolean CanAttachConnector(FamilyInstance instance)
        {
            return ConnectorFilters.SetParameterValue(instance, ResourceStrings.GetString(257099), (Object)((ConnectorFilters.GetParameterValue<Boolean>(instance, ResourceStrings.GetString(257099), StateCodes.GetConstant(74060) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74064)) ? 1 : 0) == StateCodes.GetConstant(74068)), StateCodes.GetConstant(74072) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74076));
        }

        /// <summary>
        /// Same read-and-compare pattern as CanAttachConnector but on parameter 256831 and without
        /// writing anything back.
        /// </summary>
        private protected override Boolean IsEndFixed(FamilyInstance instance)
        {
            return (ConnectorFilters.GetParameterValue<Boolean>(instance, ResourceStrings.GetString(256831), StateCodes.GetConstant(74080) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74084)) ? 1 : 0) == StateCodes.GetConstant(74088);
        }

        /// <summary>
        /// Checks the instance in a transaction and, when it passes, writes its
        /// recorded end length as start length and its start length as end length.
        /// </summary>
        /// <param name="instance">The bend family instance.</param>
        internal override Boolean ReconcileWithDocument(FamilyInstance instance)
        {
            // Both lengths are captured before any transaction runs, so the swap below writes the
            // values the instance had before either write happened.
            Double startLength = GetStartLength(instance);
            Double endLength = GetEndLength(instance);
            // Starts from a StateCodes flag; it changes only if RunTransaction actually invokes
            // the lambda, which assigns the captured local.
            Boolean isValid = StateCodes.GetConstant(74092) != 0;
            ConnectorFilters.RunTransaction(SelfHolder0342.Invoke(instance), ResourceStrings.GetString(305876), new System.Action(() => isValid = CanAttachConnector(instance)));
            // When the check fails, no length is written and a StateCodes flag is returned.
            if (!isValid)
                return StateCodes.GetConstant(74096) != 0;
            // The old end length becomes the start length; skipOffsetAdjustment comes from a
            // StateCodes flag, and each write gets its own transaction with the same first
            // argument and the name from ResourceStrings.GetString(305876).
            ConnectorFilters.RunTransaction(SelfHolder0342.Invoke(instance), ResourceStrings.GetString(305876), new System.Action(() => SetStartLength(instance, endLength, StateCodes.GetConstant(133308) != 0)));
            // The old start length, read before the first write, becomes the end length.
            ConnectorFilters.RunTransaction(SelfHolder0342.Invoke(instance), ResourceStrings.GetString(305876), new System.Action(() => SetEndLength(instance, startLength)));
            return StateCodes.GetConstant(74100) != 0;
        }

        private protected override void AttachStartConnector(FamilyInstance instance)
        {
            // Writes a StateCodes flag to LengthParameterName, the same parameter SetStartLength
            // sets before writing a length.
            ConnectorFilters.SetParameterValue(instance, LengthParameterName, (Object)(StateCodes.GetConstant(74104) != 0), StateCodes.GetConstant(74108) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74112));
        }

        private protected override void AttachEndConnector(FamilyInstance instance)
        {
            // The bend lock is set through the base class before the 256831 flag is written.
            SetBendLock(instance, StateCodes.GetConstant(74116) != 0);
            ConnectorFilters.SetParameterValue(instance, ResourceStrings.GetString(256831), (Object)(StateCodes.GetConstant(74120) != 0), StateCodes.GetConstant(74124) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74128));
        }

        internal override Double GetTargetStartLength(FamilyInstance instance, BendFamilyConfigurationData configuration)
        {
            // The result is the sum of two values taken from the configuration's lookup item for
            // this instance; for example 2.0 and 0.5 give 2.5.
            BendFamilyConfigurationLookupItem lookupItem = configuration.GetLookupItem(instance);
            return Iron.Invoke(lookupItem) + StaticHolder0643.Invoke(lookupItem);
        }

        internal override Double GetTargetLengthForConnector(FamilyInstance instance, BendFamilyConfigurationData configuration)
        {
            // Scales the target start length by a StateCodes factor k, so a target of 2.5 yields
            // 2.5·k.
            return StateCodes.GetDouble(74132) * GetTargetStartLength(instance, configuration);
        }

        internal override Double GetStartLength(FamilyInstance instance)
        {
            // Reads parameter 258147; GetEndConnectorOffset reads this same parameter, while
            // GetStartConnectorOffset uses the one GetEndLength reads.
            return ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(258147), StateCodes.GetDouble(74140), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74148));
        }

        /// <summary>
        /// Writes the start length, corrected by the instance's offsets and angle.
        /// </summary>
        /// <param name="instance">The bend family instance.</param>
        /// <param name="length">The requested start length.</param>
        /// <param name="skipOffsetAdjustment">When true, the bend offset is not adjusted.</param>
        internal override void SetStartLength(FamilyInstance instance, Double length, Boolean skipOffsetAdjustment = false)
        {
            // Kept unchanged because AdjustBendOffset receives the requested length, not the
            // corrected one.
            Double requestedLength = length;
            Double offset = ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(256620), StateCodes.GetDouble(74152), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74160));
            length -= offset;
            Double firstPart = ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(257665), StateCodes.GetDouble(74164), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74172));
            // The second part is divided by a StateCodes double d before being added, so total =
            // firstPart + secondPart / d.
            Double secondPart = ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(258393), StateCodes.GetDouble(74176), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74184)) / StateCodes.GetDouble(74188);
            Double total = firstPart + secondPart;
            Double angle = ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(257607), StateCodes.GetDouble(74196), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74204));
            // Worked example: request 10, offset 1, total 3, and StaticHolder0852.Apply returning
            // 0.5 for the scaled angle give 10 − 1 + 3·0.5 = 10.5 as the value written.
            length += total * StaticHolder0852.Apply(angle / StateCodes.GetDouble(74208));
            // This flag is written before the offset adjustment and the final length write, in
            // that order.
            ConnectorFilters.SetParameterValue(instance, LengthParameterName, (Object)(StateCodes.GetConstant(74216) != 0), StateCodes.GetConstant(74220) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74224));
            if (!skipOffsetAdjustment)
            {
                AdjustBendOffset(instance, requestedLength);
            }
            // The corrected value goes to parameter 256761, not to 258147, which GetStartLength
            // reads.
            ConnectorFilters.SetParameterValue(instance, ResourceStrings.GetString(256761), (Object)length, StateCodes.GetConstant(74228) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74232));
        }

        internal override Double GetEndLength(FamilyInstance instance)
        {
            // Reads parameter 258118, which GetStartConnectorOffset also uses.
            return ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(258118), StateCodes.GetDouble(74236), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74244));
        }

        internal override void SetEndLength(FamilyInstance instance, Double length)
        {
            Double totalLength = ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(258290), StateCodes.GetDouble(74248), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74256));
            Double endLength = ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(258118), StateCodes.GetDouble(74260), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74268));
            // The difference is the total length minus the current end length; adding the new
            // length shifts the total by the change in end length, e.g. total 12, end 4, new
            // length 5 writes 8 + 5 = 13 to parameter 256792.
            Double difference = totalLength - endLength;
            // The 256831 flag is written before the new total, as in SetBaseLength.
            ConnectorFilters.SetParameterValue(instance, ResourceStrings.GetString(256831), (Object)(StateCodes.GetConstant(74272) != 0), StateCodes.GetConstant(74276) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74280));
            ConnectorFilters.SetParameterValue(instance, ResourceStrings.GetString(256792), (Object)(difference + length), StateCodes.GetConstant(74284) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74288));
        }

        internal override Boolean IsStartConnector(Connector connector)
        {
            Element owner = ConnectorOwner.Invoke(connector);
            // Both flags are read from the connector's owner element, not from a FamilyInstance
            // argument.
            Boolean flag = ConnectorFilters.GetParameterValue<Boolean>(owner, ResourceStrings.GetString(257099), StateCodes.GetConstant(74292) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74296));
            // The XOR of the two flags is compared with RetryPolicy5's result for the connector:
            // when exactly one flag is true the connector counts as start only if that result is
            // true, and when both flags match only if it is false.
            return (ConnectorFilters.GetParameterValue<Boolean>(owner, ResourceStrings.GetString(257064), StateCodes.GetConstant(74300) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74304)) ^ flag) == RetryPolicy5.Invoke(StateHolder068.Invoke(connector));
        }

        internal override Double GetStartConnectorOffset(FamilyInstance instance)
        {
            // Sum of parameter 258118 and parameter 257694; GetEndConnectorOffset adds the same
            // 257694 to parameter 258147.
            return ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(258118), StateCodes.GetDouble(74308), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74316)) + ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(257694), StateCodes.GetDouble(74320), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74328));
        }

        internal override Double GetEndConnectorOffset(FamilyInstance instance)
        {
            return ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(258147), StateCodes.GetDouble(74332), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74340)) + ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(257694), StateCodes.GetDouble(74344), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74352));
        }

        internal override Boolean IsConnectedToConduit(Connector connector)
        {
            Element connectedElement = ConnectorFilters.GetConnectedElement(connector);
            Boolean matches;
            // A connector with nothing connected takes a StateCodes flag instead of a category
            // test; otherwise the connected element's built-in category, as Int32, is compared
            // with a constant.
            if (connectedElement == null)
                matches = StateCodes.GetConstant(74356) != 0;
            else
                matches = (Int32)ConnectorFilters.GetBuiltInCategory(connectedElement) == StateCodes.GetConstant(74360);
            if (matches)
            {
                // On a match the result comes from RetryPolicy5 applied to this connector.
                return RetryPolicy5.Invoke(StateHolder068.Invoke(connector));
            }
            // Otherwise the owner's opposite connector, found with ViewCache.View, is followed to
            // its connected element.
            Element nextElement = ConnectorFilters.GetConnectedElement(ConnectorFilters.FindOppositeConnector(ConnectorOwner.Invoke(connector), connector, ViewCache.View));
            Boolean nextMatches;
            if (nextElement == null)
                nextMatches = StateCodes.GetConstant(74364) != 0;
            else
                nextMatches = ((Int32)ConnectorFilters.GetBuiltInCategory(nextElement) == StateCodes.GetConstant(74368) ? 1 : 0) == StateCodes.GetConstant(74372);
            if (nextMatches)
            {
                // Even when the opposite side decides, the result is still computed from the
                // original connector, not the opposite one.
                return RetryPolicy5.Invoke(StateHolder068.Invoke(connector));
            }
            return StateCodes.GetConstant(74376) != 0;
        }

        internal override Double GetBaseLength(FamilyInstance instance)
        {
            // The instance is not read; every call returns the same StateCodes double.
            return StateCodes.GetDouble(74380);
        }

        internal override void SetBaseLength(FamilyInstance instance, Double length)
        {
            // Nothing is written when the bend lock is set or the 256831 flag reads true; because
            // the last step below writes that same flag, whether a later call goes through depends
            // on the value written there.
            if (HasBendLock(instance) || ConnectorFilters.GetParameterValue<Boolean>(instance, ResourceStrings.GetString(256831), StateCodes.GetConstant(74388) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74392)))
            {
                return;
            }
            Double totalLength = ConnectorFilters.GetParameterValue<Double>(instance, ResourceStrings.GetString(258290), StateCodes.GetDouble(74396), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74404));
            // Copies the total length parameter 258290 into parameter 256792; the length argument
            // does not enter the written value.
            ConnectorFilters.SetParameterValue(instance, ResourceStrings.GetString(256792), (Object)totalLength, StateCodes.GetConstant(74408) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74412));
            ConnectorFilters.SetParameterValue(instance, ResourceStrings.GetString(256831), (Object)(StateCodes.GetConstant(74416) != 0), StateCodes.GetConstant(74420) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(74424));
        }

        /// <summary>
        /// Builds the line between the offset points of the instance's connectors.
        /// </summary>
        /// <param name="instance">The bend family instance.</param>
        /// <returns>The line between the two connector points.</returns>
        internal Line GetBendConnectorLine(FamilyInstance instance)
        {
            // ToArray allows the indexed access below; if the instance has fewer connectors than
            // the largest StateCodes index used, indexing throws IndexOutOfRangeException.
            Connector[] connectors = ConnectorFilters.GetConnectors(instance, Array.Empty<ConnectorType>()).ToArray();
            // Each point combines, through SelfHolder0472.Apply, Juniper2 of one connector with
            // InstanceHolder0972.Apply of a value derived through InstanceHolder0173 and
            // InstanceHolder30 and that connector's GetConnectorOffset; all three indexes per
            // point come from StateCodes.
            XYZ startPoint = SelfHolder0472.Apply(Juniper2.Invoke(connectors[StateCodes.GetConstant(74428)]), InstanceHolder0972.Apply(InstanceHolder30.Invoke(InstanceHolder0173.Invoke(connectors[StateCodes.GetConstant(74432)])), GetConnectorOffset(connectors[StateCodes.GetConstant(74436)])));
            XYZ endPoint = SelfHolder0472.Apply(Juniper2.Invoke(connectors[StateCodes.GetConstant(74440)]), InstanceHolder0972.Apply(InstanceHolder30.Invoke(InstanceHolder0173.Invoke(connectors[StateCodes.GetConstant(74444)])), GetConnectorOffset(connectors[StateCodes.GetConstant(74448)])));
            // The returned line runs from the start point to the end point in that order.
            return LineFactory.Apply(startPoint, endPoint);
        }
    }
}
