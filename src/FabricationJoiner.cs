using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    sealed partial class FabricationJoiner
    {
        Document Document { get; }
        ConnectorNode[] BankA { get; }
        internal IEnumerable<Connector> BankAConnectors => BankA.Select(x => x.Connector);
        public XYZ BankADirectionVector { get; set; }
        ConnectorNode[] BankB { get; }
        internal IEnumerable<Connector> BankBConnectors => BankB.Select(x => x.Connector);
        public XYZ BankBDirectionVector { get; set; }
        ConnectorNode[] AllElements { get; }
        SleeveRecord[] Pairs { get; set; }
        MultiTrimCommand Command { get; }

        /// <summary>
        /// Both banks are oriented before pairs are built.
        /// </summary>
        public void ConnectElbows()
        {
            SetOrientation(BankA, BankADirectionVector);
            SetOrientation(BankB, BankBDirectionVector);
            Pairs = GetPairs().ToArray();
        }

        /// <summary>
        /// The connector origin is recorded before the length changes. After regeneration the
        /// element is moved back by the connector's displacement, so the connector stays where it
        /// was and the run grows or shrinks at its other end. A read-only length parameter leaves
        /// the element untouched.
        /// </summary>
        static void SetLength(ConnectorNode node, double length)
        {
            var lengthParam = node.Element.get_Parameter((BuiltInParameter)StateCodes.GetConstant(32548));
            if (lengthParam.IsReadOnly) return;

            var origin = node.Connector.Origin;
            lengthParam.Set(length);
            node.Element.Document.Regenerate();
            ElementExtensions.MoveElement(node.Element, (node.Connector.Origin - origin).Negate());
        }

        /// <summary>
        /// Holds, per size key, the button and product list entry of the last fitting that joined.
        /// The cache lives as long as this joiner.
        /// </summary>
        Dictionary<ConnectorSizeKey, (FabricationServiceButton, int)> ElbowButtons { get; } = new Dictionary<ConnectorSizeKey, (FabricationServiceButton, int)>();

        bool JoinPair(SleeveRecord pair)
        {
            ConnectorNode nodeA, nodeB;
            // When First is not in bank 0 the roles swap, so nodeA comes from Second.
            if (pair.First.Node.Bank != 0)
            {
                nodeA = pair.Second.Node;
                nodeB = pair.First.Node;
            }
            else
            {
                nodeA = pair.First.Node;
                nodeB = pair.Second.Node;
            }

            var part = nodeA.Element as FabricationPart;
            if (part != null && nodeB.Element is FabricationPart)
            {
                if (pair.IsStraight)
                    return Command.CanTrimConnectors(nodeA.TargetConnector, nodeB.TargetConnector);

                var length = pair.Length;
                var failedParts = new List<ElementId>();
                var joined = StateCodes.GetConstant(32556) != 0;
                (XYZ, XYZ) origins = (nodeA.Connector.Origin, nodeB.Connector.Origin);
                // The key covers the service, shape and both connectors' sizes, so a cached button
                // is reused only for pairs with identical sizes.
                var key = new ConnectorSizeKey(part.ServiceId, nodeA.TargetConnector.Shape,
                    GetPrimaryDimension(nodeA.TargetConnector), GetSecondaryDimension(nodeA.TargetConnector),
                    GetPrimaryDimension(nodeB.TargetConnector), GetSecondaryDimension(nodeB.TargetConnector));

                // Steps run in this order: position the fitting, measure its offsets, trim both
                // runs, then position again. The trim moves the run connectors, so the first
                // alignment no longer holds.
                void AlignFitting(Connector[] connectors)
                {
                    ChangeElementPosition(StateCodes.GetConstant(124980) != 0, nodeA, nodeB, connectors[StateCodes.GetConstant(124984)], connectors[StateCodes.GetConstant(124988)]);
                    ChangeElementPosition(StateCodes.GetConstant(124992) != 0, nodeA, nodeB, connectors[StateCodes.GetConstant(124996)], connectors[StateCodes.GetConstant(125000)]);
                    GetFittingOffsets(nodeA, nodeB, connectors, out var offsetA, out var offsetB);
                    // The run is sized so its connector lands at the fitting end rather than at
                    // the pair centre. For example, a centre 4.0 from the connector with an offset
                    // of 0.75 sets the length to 3.25.
                    SetLength(nodeA, pair.Center.DistanceTo(nodeA.Connector.Origin) - offsetA);
                    SetLength(nodeB, pair.Center.DistanceTo(nodeB.Connector.Origin) - offsetB);
                    ChangeElementPosition(StateCodes.GetConstant(125004) != 0, nodeA, nodeB, connectors[StateCodes.GetConstant(125008)], connectors[StateCodes.GetConstant(125012)]);
                    ChangeElementPosition(StateCodes.GetConstant(125016) != 0, nodeA, nodeB, connectors[StateCodes.GetConstant(125020)], connectors[StateCodes.GetConstant(125024)]);
                }

                // Insulation is copied only when the bank A run has insulation. Regeneration runs
                // both before and after the origins are restored, so the restore acts on the
                // updated geometry.
                void FinishFitting(FabricationPart fitting)
                {
                    var source = nodeA.Element as FabricationPart;
                    if (source != null && source.HasInsulation && fitting != null)
                        fitting.InsulationSpecification = source.InsulationSpecification;

                    Document.Regenerate();
                    nodeA.Connector.Origin = origins.Item1;
                    nodeB.Connector.Origin = origins.Item2;
                    Document.Regenerate();
                }

                // The cached button and entry are tried first. An InvalidObjectException returns
                // at once. Any other exception deletes the new fitting and falls through to the
                // full candidate search.
                if (ElbowButtons.TryGetValue(key, out var cachedButton) &&
                    RetryHelper.TryWithRetry(() => FabricationPart.Create(Document, cachedButton.Item1, StateCodes.GetConstant(125028), part.LevelId), out FabricationPart cachedFitting, null, null, StateCodes.GetConstant(32560), StateCodes.GetConstant(32564)))
                {
                    var fittingId = cachedFitting.Id;
                    try
                    {
                        // The stored product list entry is applied only when it is not below the
                        // threshold constant.
                        if (cachedButton.Item2 >= StateCodes.GetConstant(32568))
                            cachedFitting.ProductListEntry = cachedButton.Item2;

                        var connectors = ConnectorFilters.GetConnectors(cachedFitting).ToArray();
                        AlignFitting(connectors);
                        FabricationPart.ConnectAndCouple(Document, nodeA.TargetConnector, connectors[StateCodes.GetConstant(32572)]);
                        FabricationPart.ConnectAndCouple(Document, nodeB.TargetConnector, connectors[StateCodes.GetConstant(32576)]);
                        FinishFitting(cachedFitting);
                        return StateCodes.GetConstant(32580) != 0;
                    }
                    catch (Autodesk.Revit.Exceptions.InvalidObjectException)
                    {
                        return StateCodes.GetConstant(32584) != 0;
                    }
                    catch (Exception)
                    {
                        Document.Delete(fittingId);
                    }
                }

                // Candidates are created one at a time as the loop enumerates. Breaking after a
                // join stops further fittings from being created, and every candidate that failed
                // is deleted after the loop.
                foreach (var (candidate, button) in GetElbowCandidates(part, length))
                {
                    var connectors = ConnectorFilters.GetConnectors(candidate).ToArray();
                    foreach (var matchedPart in FindFabricationParts(
                                 (nodeA.Element, nodeA.TargetConnector),
                                 (nodeB.Element, nodeB.TargetConnector),
                                 connectors[StateCodes.GetConstant(32588)],
                                 connectors[StateCodes.GetConstant(32592)],
                                 StateCodes.GetConstant(32596) != 0))
                    {
                        try
                        {
                            AlignFitting(connectors);
                        }
                        catch (Autodesk.Revit.Exceptions.InvalidObjectException)
                        {
                            return StateCodes.GetConstant(32600) != 0;
                        }

                        // A connect failure is swallowed so the next product list match for the
                        // same candidate is tried.
                        try
                        {
                            FabricationPart.ConnectAndCouple(Document, nodeA.TargetConnector, connectors[StateCodes.GetConstant(32604)]);
                            FabricationPart.ConnectAndCouple(Document, nodeB.TargetConnector, connectors[StateCodes.GetConstant(32608)]);
                            joined = StateCodes.GetConstant(32612) != 0;
                            break;
                        }
                        catch
                        {
                        }
                    }

                    if (joined)
                    {
                        FinishFitting(candidate);
                        // The successful button and product list entry are cached for later pairs
                        // with the same key.
                        ElbowButtons[key] = (button, candidate.ProductListEntry);
                        break;
                    }

                    failedParts.Add(candidate.Id);
                }

                if (failedParts.Count > StateCodes.GetConstant(32616))
                    Document.Delete(failedParts);

                if (joined)
                    return StateCodes.GetConstant(32640) != 0;

                // Reached only when no cached or searched fitting connected both ends.
                throw new TrimFailedException(string.Empty);
            }

            if (pair.IsStraight)
            {
                if (ConnectorFilters.IsConnectable(nodeA.Element) && ConnectorFilters.IsConnectable(nodeB.Element))
                {
                    var curve = nodeA.Element as MEPCurve;
                    if (curve != null)
                    {
                        var line = ((LocationCurve)curve.Location).Curve as Line;
                        if (line != null)
                        {
                            var start = line.GetEndPoint(StateCodes.GetConstant(32620));
                            var end = line.GetEndPoint(StateCodes.GetConstant(32624));
                            // The end lying within tolerance of nodeA's target connector is moved
                            // to nodeB's connector; otherwise the other end is moved.
                            if (start.DistanceTo(nodeA.TargetConnector.Origin) < StateCodes.GetDouble(32628))
                                start = nodeB.TargetConnector.Origin;
                            else
                                end = nodeB.TargetConnector.Origin;

                            // The connection key is read before the curve is replaced, because the
                            // existing connector link is looked up again by key after
                            // regeneration.
                            var connectionKey = ConnectorFilters.GetConnectionKey(nodeA.TargetConnector);
                            ((LocationCurve)curve.Location).Curve = Line.CreateBound(start, end);
                            Document.Regenerate();
                            ExternalCommandBase.Reconnect(ConnectorFilters.FindConnection(Document, connectionKey), nodeB.TargetConnector, Document);
                            return StateCodes.GetConstant(32636) != 0;
                        }
                    }
                }

                // Reached when either element cannot be connected directly or nodeA is not a
                // line-based MEP curve.
                Document.Create.NewUnionFitting(nodeA.TargetConnector, nodeB.TargetConnector);
                return StateCodes.GetConstant(32636) != 0;
            }

            try
            {
                Document.Create.NewElbowFitting(nodeA.TargetConnector, nodeB.TargetConnector);
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException ex)
            {
                // Revit's failure is rethrown as TrimFailedException carrying the same message.
                throw new TrimFailedException(ex.Message);
            }

            return StateCodes.GetConstant(32640) != 0;
        }

        /// <summary>
        /// Unbounded lines through the fitting's two connector origins, running along each node's
        /// axis, are intersected. For example, origins (1,0,0) along X and (0,2,0) along Y meet at
        /// (0,0,0), which gives offsetA 1 and offsetB 2.
        /// </summary>
        static void GetFittingOffsets(ConnectorNode nodeA, ConnectorNode nodeB, Connector[] connectors, out double offsetA, out double offsetB)
        {
            var originA = connectors[StateCodes.GetConstant(32644)].Origin;
            var originB = connectors[StateCodes.GetConstant(32648)].Origin;
            var axisA = nodeA.Axis;
            var axisB = nodeB.Axis;
            var lineA = Line.CreateUnbound(originA, axisA.Direction);
            var lineB = Line.CreateUnbound(originB, axisB.Direction);
            var intersection = ConnectorFilters.GetFirstIntersection(lineA, lineB).Item2.XYZPoint;
            offsetA = intersection.DistanceTo(originA);
            offsetB = intersection.DistanceTo(originB);
        }

        /// <summary>
        /// This is a lazy iterator. Each button's fitting is created in the document and deleted
        /// again unless it has the expected connector count and a length parameter, and, when that
        /// length is read-only, it must match the requested length after rounding. A writable
        /// length is set to the requested length before the fitting is yielded.
        /// </summary>
        IEnumerable<(FabricationPart, FabricationServiceButton)> GetElbowCandidates(FabricationPart part, double length)
        {
            double? tolerance = default;
            var configuration = ConnectorFilters.GetConfiguration(Document);
            var serviceId = part.ServiceId;
            var entries = ConnectorFilters.GetServiceButtons(configuration, serviceId)
                .Where(x => (TextUtilities.IsBlank(x.Item3.Name) ? 1 : 0) == StateCodes.GetConstant(124880));

            // The first button group containing the part's own fabrication type is preferred. When
            // no group has it, all filtered entries are used.
            var group = entries
                .GroupBy(x => x.Item2)
                .FirstOrDefault(g => g.Any(x => x.Item3.ContainsFabricationPartType((FabricationPartType)ConnectorFilters.GetElementType(part))));

            var buttons = group == null
                ? entries.Select(x => x.Item3)
                : group.Select(x => x.Item3);

            var validButtons = buttons.Where(button =>
            {
                // Hangers and straights get a fixed result; only the other buttons are judged by
                // IsExcluded.
                if (!button.IsAHanger && !button.IsStraight)
                    return (button.IsExcluded ? 1 : 0) == StateCodes.GetConstant(124884);
                return StateCodes.GetConstant(124888) != 0;
            });

            foreach (var button in validButtons)
            {
                if (!RetryHelper.TryWithRetry(() => FabricationPart.Create(Document, button, StateCodes.GetConstant(125032), part.LevelId), out FabricationPart fitting, null, null, StateCodes.GetConstant(125300), StateCodes.GetConstant(125304)))
                    continue;

                Parameter lengthParam = null;
                if (ConnectorFilters.GetConnectors(fitting).Count() == StateCodes.GetConstant(125308))
                    lengthParam = fitting.get_Parameter((BuiltInParameter)StateCodes.GetConstant(125312));

                if (lengthParam == null)
                {
                    Document.Delete(fitting.Id);
                    continue;
                }

                var value = ConnectorFilters.Round(ConnectorFilters.GetValue<double>(lengthParam));
                if (lengthParam.IsReadOnly)
                {
                    var target = ConnectorFilters.Round(length);
                    NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                    if (!DoubleTolerance.IsAlmostEqual(value, target, tolerance))
                    {
                        Document.Delete(fitting.Id);
                        continue;
                    }
                }

                if (!lengthParam.IsReadOnly)
                {
                    ConnectorFilters.SetValue(lengthParam, length, StateCodes.GetConstant(125316) != 0);
                    Document.Regenerate();
                }

                yield return (fitting, button);
            }
        }

        static void ChangeElementPosition(bool moveBankA, ConnectorNode nodeA, ConnectorNode nodeB, Connector sourceConnectorA, Connector sourceConnectorB)
        {
            if (moveBankA)
                FabricationPart.AlignPartByConnectors(nodeA.Element.Document, sourceConnectorA, nodeA.TargetConnector, StateCodes.GetDouble(32656));

            // AngleTo returns an unsigned angle, so the rotation about nodeA's axis always turns
            // in the same sense.
            var dirVector1 = nodeA.TargetConnector.CoordinateSystem.BasisZ.CrossProduct(sourceConnectorB.CoordinateSystem.BasisZ);
            var dirVector2 = nodeB.TargetConnector.CoordinateSystem.BasisZ.CrossProduct(nodeA.TargetConnector.CoordinateSystem.BasisZ);
            ElementExtensions.RotateElement(sourceConnectorA.Owner, nodeA.Axis, dirVector1.AngleTo(dirVector2));
            nodeA.Element.Document.Regenerate();
        }

        /// <summary>
        /// This is a lazy iterator that can yield the same part several times, once per matching
        /// product list entry. Stages run in order: a shape mismatch yields nothing, then a size
        /// merge and direct connect is tried, then an alignment check, then a walk through the
        /// product list. A caller that stops enumerating leaves ProductListEntry at the entry it
        /// accepted.
        /// </summary>
        internal static IEnumerable<FabricationPart> FindFabricationParts((Element, Connector) first, (Element, Connector) second, Connector cnn1, Connector cnn2, bool sameDir = true)
        {
            var doc = first.Item1.Document;
            var part = (FabricationPart)cnn1.Owner;
            var cnn1Id = cnn1.Id;
            var cnn2Id = cnn2.Id;
            var firstId = first.Item2.Id;
            var secondId = second.Item2.Id;

            if (first.Item2.Shape != cnn1.Shape || second.Item2.Shape != cnn2.Shape)
                yield break;

            if (TryMergeConnectors(first.Item2, cnn1) && TryMergeConnectors(second.Item2, cnn2))
            {
                doc.Regenerate();
                if (!part.IsValidObject || !first.Item1.IsValidObject || !second.Item1.IsValidObject)
                    yield break;

                // Regenerate can leave Connector objects invalid. Each connector is therefore
                // looked up again by the id saved before the merge, and the search stops if any of
                // them still cannot be resolved.
                cnn1 = cnn1.IsValidObject ? cnn1 : ConnectorFilters.GetConnectorById(part, cnn1Id);
                cnn2 = cnn2.IsValidObject ? cnn2 : ConnectorFilters.GetConnectorById(part, cnn2Id);
                first.Item2 = first.Item2.IsValidObject ? first.Item2 : ConnectorFilters.GetConnectorById(first.Item1, firstId);
                second.Item2 = second.Item2.IsValidObject ? second.Item2 : ConnectorFilters.GetConnectorById(second.Item1, secondId);

                if (!cnn1.IsValidObject || !cnn2.IsValidObject || !first.Item2.IsValidObject || !second.Item2.IsValidObject)
                    yield break;

                if (ConnectorFilters.TryConnect(first.Item2, cnn1) && ConnectorFilters.TryConnect(second.Item2, cnn2))
                {
                    yield return part;
                    yield break;
                }
            }

            if (sameDir)
            {
                var alignedFirstA = ParametersMatch(first.Item1, (BuiltInParameter)StateCodes.GetConstant(125128), (BuiltInParameter)(ConnectorFilters.IsRectangular(cnn1) ? StateCodes.GetConstant(125136) : StateCodes.GetConstant(125132)));
                var alignedFirstB = ParametersMatch(first.Item1, (BuiltInParameter)StateCodes.GetConstant(125140), (BuiltInParameter)(ConnectorFilters.IsRectangular(cnn1) ? StateCodes.GetConstant(125148) : StateCodes.GetConstant(125144)));
                var alignedSecondA = ParametersMatch(second.Item1, (BuiltInParameter)StateCodes.GetConstant(125152), (BuiltInParameter)(ConnectorFilters.IsRectangular(cnn2) ? StateCodes.GetConstant(125160) : StateCodes.GetConstant(125156)));
                var alignedSecondB = ParametersMatch(second.Item1, (BuiltInParameter)StateCodes.GetConstant(125164), (BuiltInParameter)(ConnectorFilters.IsRectangular(cnn2) ? StateCodes.GetConstant(125172) : StateCodes.GetConstant(125168)));
                if (alignedFirstA & alignedFirstB & alignedSecondA & alignedSecondB)
                {
                    yield return part;
                    yield break;
                }
            }

            // The product list walk starts from a fixed entry unless the part is already on it.
            if (part.ProductListEntry != StateCodes.GetConstant(125192))
                part.ProductListEntry = StateCodes.GetConstant(125196);

            while (true)
            {
                var matchFirst = ParametersMatch(first.Item1, (BuiltInParameter)StateCodes.GetConstant(125200), (BuiltInParameter)(ConnectorFilters.IsRectangular(cnn1) ? StateCodes.GetConstant(125208) : StateCodes.GetConstant(125204)));
                var matchSecond = ParametersMatch(second.Item1, (BuiltInParameter)StateCodes.GetConstant(125212), (BuiltInParameter)(ConnectorFilters.IsRectangular(cnn2) ? StateCodes.GetConstant(125220) : StateCodes.GetConstant(125216)));
                if (matchFirst & matchSecond)
                    yield return part;
                else if (part.ProductListEntry == StateCodes.GetConstant(125236))
                    yield break;

                // Stops before stepping past the last product list entry.
                if (part.ProductListEntry + StateCodes.GetConstant(125244) > part.GetProductListEntryCount() - StateCodes.GetConstant(125248))
                    yield break;

                var entry = part.ProductListEntry;
                part.ProductListEntry = entry + StateCodes.GetConstant(125252);
            }
        }

        /// <summary>
        /// Any nonzero bank returns BankA; zero returns BankB.
        /// </summary>
        public ConnectorNode[] GetBankItems(ToggleState3 bank) => bank != 0 ? BankA : BankB;

        ConnectorNode CreateFirstNode(Element element) => new ConnectorNode(this, element, (ToggleState3)StateCodes.GetConstant(32668));
        ConnectorNode CreateSecondNode(Element element) => new ConnectorNode(this, element, (ToggleState3)StateCodes.GetConstant(32672));

        internal static double GetPrimaryDimension(Connector connector)
        {
            // Round connectors report the radius for both dimensions, so a round key holds the
            // radius twice.
            if (connector.Shape != ConnectorProfileType.Round)
                return connector.Width;
            return connector.Radius;
        }

        internal static double GetSecondaryDimension(Connector connector)
        {
            if (connector.Shape != ConnectorProfileType.Round)
                return connector.Height;
            return connector.Radius;
        }

        internal static bool ParametersMatch(Element element, BuiltInParameter param1, BuiltInParameter param2)
        {
            var parameter1 = element.get_Parameter(param1);
            var parameter2 = element.get_Parameter(param2);
            double? tolerance = default;

            // When either parameter is missing, a fixed result is returned without comparing
            // values.
            if (parameter1 != null && parameter2 != null)
            {
                var value1 = parameter1.AsDouble();
                var value2 = parameter2.AsDouble();
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                return DoubleTolerance.IsAlmostEqual(value1, value2, tolerance);
            }

            return StateCodes.GetConstant(32676) != 0;
        }

        /// <summary>
        /// Copies the source size onto the target connector. Any exception while setting sizes
        /// returns the catch result instead of propagating.
        /// </summary>
        internal static bool TryMergeConnectors(Connector source, Connector target)
        {
            if (source.Shape != target.Shape)
                return StateCodes.GetConstant(32700) != 0;

            try
            {
                var shape = source.Shape;
                var shapes = new ConnectorProfileType[StateCodes.GetConstant(32704)];
                shapes[StateCodes.GetConstant(32708)] = (ConnectorProfileType)StateCodes.GetConstant(32712);
                shapes[StateCodes.GetConstant(32716)] = (ConnectorProfileType)StateCodes.GetConstant(32720);

                if (Sequences.IsAnyOf(shape, shapes))
                {
                    // Mating connectors face each other, so the source X axis is compared with the
                    // reversed target X axis. Outside the angle range, width and height are
                    // swapped.
                    var angle = Math.Abs(source.CoordinateSystem.BasisX.AngleTo(-target.CoordinateSystem.BasisX));
                    if (angle >= StateCodes.GetDouble(32724) && angle + StateCodes.GetDouble(32732) <= StateCodes.GetDouble(32740))
                    {
                        target.Width = source.Width;
                        target.Height = source.Height;
                    }
                    else
                    {
                        target.Width = source.Height;
                        target.Height = source.Width;
                    }
                }
                else
                {
                    target.Radius = source.Radius;
                }

                return StateCodes.GetConstant(32748) != 0;
            }
            catch
            {
                return StateCodes.GetConstant(32752) != 0;
            }
        }
    }
}
