/*
 * Repeatedly asks the user for a source clearance shape and then a target shape, and creates
 * continuous clearance elements along a route between them. A route is built from the first
 * element behind the source shape. The target pick is limited to shapes whose source elements all
 * lie on that route. Paths between the end elements of source and target are compared with
 * DelegateCache.RouteLength, and the longest one is used. The loop runs until the first pick is
 * cancelled, and the command then always reports Succeeded.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.Clearance;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex {

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed partial class ContinuousClearanceCommand : CommandBase2 {

        protected override string ButtonText => InstanceHolder0567.Get();
        public override string ToolTip    => ChannelRegistry.Get();

        public override Stream IconResource => ResourceLoader2.GetStream(
            IconResourceNames.Get(), ResourceStrings.Get(314654));

        protected override string LongDescription => ResourceStrings.Get(314703);

        protected override bool IsEnabled => true;

        protected override Result Execute(
            ExternalCommandData commandData, ref string message, ElementSet elements) {
            var uiDoc = commandData.Application.ActiveUIDocument;
            var doc = uiDoc.Document;
            // Only a cancelled source pick leaves this loop. An empty element list or a cancelled
            // target pick starts the next round with a new source pick.
            while (true) {
                Predicate<Element>[] filters = new Predicate<Element>[] { ClearanceHelper.IsSupportedFamilyInstance };
                if (!SelectionHelper.Pick(
                    new ElementFilter2(filters), uiDoc,
                    multiple: false, prompt: StaticHolder0436.Get(),
                    out var picked, null,
                    StateCodes.GetConstant(78292) != 0, StateCodes.GetConstant(78296) != 0)) break;
                var shape = (DirectShape)picked.First();
                var sourceElements = ConnectorFilters.ToElements(
                    CoralBeacon.Get(ClearanceHelper.GetSource(shape)), doc).ToArray();
                // A shape whose source resolves to no elements shows a message instead, which also
                // keeps First() from throwing on an empty array below.
                if (Sequences.None(sourceElements)) {
                    MessageDialog.Show(SlotHolder552.Get(), Title);
                } else {
                    // The route is built from the first source element only, and IsRoutable
                    // decides which elements it may pass through.
                    var route = ParameterOptions.Build(
                        sourceElements.First(), StateCodes.GetConstant(78300) != 0, ClearanceHelper.IsRoutable);
                    // A set turns the all-members check in the third target filter into a lookup
                    // for each element instead of a scan.
                    var allowedIds = Sequences.ToSet(route.ElementIds);
                    ConnectorFilters.Refresh(Holder0284.Get(uiDoc));
                    // A target must pass the connection test against the source shape, matched
                    // against a stored flag. It must also be a supported instance whose source
                    // elements are all on the route.
                    Predicate<Element>[] filters_ = new Predicate<Element>[] {
                        elm => ConnectorFilters.IsConnected(elm, shape) == (StateCodes.GetConstant(136184) != 0),
                        ClearanceHelper.IsSupportedFamilyInstance,
                        elm => CoralBeacon.Get(ClearanceHelper.GetSource((DirectShape)elm)).All(allowedIds.Contains)
                    };
                    if (SelectionHelper.Pick(
                        new ElementFilter2(filters_), uiDoc,
                        multiple: false, prompt: InstanceHolder0036.Get(),
                        out var picked_, null,
                        StateCodes.GetConstant(78324) != 0, StateCodes.GetConstant(78328) != 0)) {
                        var targetShape = (DirectShape)picked_.First();
                        var targetElements = ConnectorFilters.ToElements(
                            CoralBeacon.Get(ClearanceHelper.GetSource(targetShape)), doc).ToArray();
                        if (Sequences.None(targetElements)) {
                            MessageDialog.Show(SlotHolder552.Get(), Title);
                        } else {
                            // Only the first and last elements of each side are used as path
                            // endpoints. For a single element, both entries are the same element.
                            var sourceEnds = new Element[] { sourceElements.First(), sourceElements.Last() };
                            var targetEnds = new Element[] { targetElements.First(), targetElements.Last() };
                            // Each pair from ZipPairs yields one candidate path, searched from the
                            // target end to the source end. For example, if the candidates measure
                            // 3.0 and 5.5, the 5.5 path is chosen.
                            var bestRoute = Sequences.ZipPairs(sourceEnds, targetEnds)
                                .Select(pair => route.FindPath(pair.Item2, pair.Item1))
                                .OrderByDescending(DelegateCache.Instance.RouteLength)
                                .First();
                            // The source shape's stored settings are reused, but the placement
                            // mode and continuity option are overridden whatever they held.
                            var clearanceSettings = ClearanceHelper.GetClearanceSettings(shape);
                            clearanceSettings.PlacementMode = PlacementModes.Continuous;
                            clearanceSettings.ContinuityOption = ContinuityOptions.None;
                            // Both the source and the target shape are passed along with the
                            // single chosen path.
                            ClearanceHelper.CreateClearanceElements(doc,
                                Sequences.YieldSingle(bestRoute),
                                new DirectShape[] { shape, targetShape }, clearanceSettings);
                            // The refresh runs again after creation, so that the next round's
                            // connection test works from the updated document.
                            ConnectorFilters.Refresh(Holder0284.Get(uiDoc));
                        }
                    }
                }
            }
            return Result.Succeeded;
        }

        [Serializable]
        internal sealed partial class DelegateCache {
            /// <summary>
            /// A single shared instance lets RouteLength be passed as a method group to
            /// OrderByDescending.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// The path's length is the sum of each element's GetLength, so an empty path measures
            /// 0.
            /// </summary>
            internal double RouteLength(IEnumerable<Element> route) => route.Sum(element => ConnectorFilters.GetLength(element));
        }
    }
}
