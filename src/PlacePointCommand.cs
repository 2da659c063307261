/*
 * Implements a Revit command that places point family instances, either at grids or by interactive
 * picking. Execute reads the point settings stored in the document and shows a placement dialog.
 * If the user holds a modifier key, an element is picked first and passed to that dialog. It then
 * resolves the family symbol, collects the existing instances and their names, and hands off to
 * PlaceAtGrids or PlaceByPicking. The settings are saved back afterwards. The nested classes carry
 * the state each workflow shares across its steps, and cache delegates bound to one GridSelectors
 * instance.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Structure.StructuralSections;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using static alleBex.PlacePointCommand;

namespace alleBex
{
    using eV = SlotHolder712;

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed partial class PlacePointCommand : CommandBase2

    {
        /// <summary>
        /// Static, so the value set through HelpLinkUrl is shared by every instance of the command.
        /// </summary>
        private static string helpLinkUrl;

        /// <summary>
        /// The button text, tooltip and long description are fetched from their holders on every
        /// property read rather than stored in fields.
        /// </summary>
        protected override string ButtonText
        {
            get => eV.Get();
        }

        protected override string TooltipText
        {
            get => SelfInstanceHolder412.Get();
        }

        internal static string HelpLinkUrl
        {
            get { return helpLinkUrl; }
            set { helpLinkUrl = value; }
        }

        protected override string LongDescription
        {
            get => QuillHolder.Get();
        }

        public override Stream IconResource
        {
            get
            {
                // Built from a resource name plus a second string looked up by numeric key, on
                // each read of the property.
                return ResourceLoader2.LoadStream(IconResourceNames.Get(), ResourceStrings.GetString(88242));
            }
        }


        /// <summary>
        /// Returns Cancelled when the dialog is dismissed and Failed when no family symbol
        /// resolves. Otherwise it returns Succeeded, whatever the placement method reported.
        /// </summary>
        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = SelfHolder0123.Invoke(InstanceHolder01811.Invoke(commandData));
            Document document = SelfHolder063.Invoke(uiDocument);

            // Decides whether the user is asked to pick an existing element before the dialog
            // opens.
            bool isModifierDown = ControlBindings.IsMultiSelectModifierDown(uiDocument);

            // Starts as a shared default and keeps that value when the modifier is up or the pick
            // returns no reference.
            FamilyInstance selectedInstance = NullValues.CachedFamilyInstance;

            if (isModifierDown)
            {
                // The two trailing pick flags come from numeric constants rather than literals.
                Reference pickedReference = ObjectPicker.PickObject(Holder0284.Invoke(uiDocument), ObjectType.Element, SingletonHolder323.Get(), null, StateCodes.GetConstant(16756) != 0, StateCodes.GetConstant(16760) != 0);
                if (pickedReference != null)
                {
                    // The picked reference is resolved against the active document and converted
                    // to a FamilyInstance so the dialog can start from it.
                    selectedInstance = FamilyInstanceCastHelper.AsFamilyInstance(SelfHolder115.Invoke(SelfHolder063.Invoke(uiDocument), pickedReference));
                }
            }

            // The stored settings are read before the dialog so it can show them; the same object
            // is written back at the end of the confirmed branch.
            alleBex.Core.Revit.Points.PointGenerationData pointData = JsonDeserializer.Load<alleBex.Core.Revit.Points.PointGenerationData>(document);

            // A null return means the dialog was dismissed, and the method leaves before anything
            // is saved.
            ItemSpec placementDialog = alleBex.Core.Revit.Points.Forms.PlacePointDialog.ShowPlacementDialog(this, pointData, selectedInstance);

            if (placementDialog == null)
            {
                return Result.Cancelled;
            }
            else
            {
                // The symbol is chosen from a value in the point data; on failure the out message
                // is shown and nothing is saved.
                FamilySymbol familySymbol = FamilyPlacement.GetFamilySymbol(document, SelfInstanceHolder0502.Invoke(pointData), out string errorMessage);
                if (familySymbol == null)
                {
                    MessageDialog.ShowError(errorMessage, MessageIcons.Value);
                    return Result.Failed;
                }

                // The names are copied into a mutable list that both placement paths and the
                // name-advance step receive.
                FamilyPlacement.GetInstances(document, FamilyPlacement.TransformOption.MultipleSelect, out FamilyInstance[] instances, out string[] names);
                var parameterNames = names.ToList();


                // Only the Grid kind goes to PlaceAtGrids; every other kind goes through
                // interactive picking.
                bool? result = StaticHolder794.Invoke(placementDialog) == alleBex.Core.Revit.Points.PointKind.Grid ? PlaceAtGrids(uiDocument, pointData, placementDialog, parameterNames, familySymbol) : PlaceByPicking(uiDocument, pointData, placementDialog, instances, parameterNames, familySymbol);
                if (FontLoader2.Get(ref result))
                {
                    // Only the name part of the GetNextName tuple is stored; its changed flag is
                    // ignored here.
                    InstanceHolder025.Invoke(pointData, FamilyPlacement.GetNextName(SharedInstanceHolder1122.Invoke(pointData), parameterNames, StateCodes.GetConstant(16780) != 0).Item1);

                    if (StaticHolder1203.Get(ref result))
                    {
                        MessageDialog.ShowWarning(InstanceHolder11911.Get(), Caption);
                    }
                }

                // Saved whenever the dialog was confirmed and a symbol was found, even if
                // placement produced nothing.
                JsonDeserializer.Save(document, pointData);
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Prompts the user to place instances, then processes them inside a progress dialog. If at
        /// least one instance was created, it returns the context's IsSuccessful flag; otherwise it
        /// returns a reset nullable.
        /// </summary>
        private bool? PlaceByPicking(UIDocument uiDocument, alleBex.Core.Revit.Points.PointGenerationData pointData, ItemSpec placementDialog, FamilyInstance[] instances, List<string> parameterNames, FamilySymbol familySymbol)
        {
            // Separate locals serve the error exit and the nothing-created exit. Each goes through
            // NullableBoolResetter.Reset before it is returned.
            bool? failedResult = default;
            bool? emptyResult = default;

            // Built before the prompt so that RunPlacement later gets the pre-existing instances,
            // point data, name list and document.
            PlacedInstancesContext context = new PlacedInstancesContext
            {
                instances = instances,
                pointData = pointData,
                parameterNames = parameterNames,
                document = SelfHolder063.Invoke(uiDocument)
            };

            try
            {
                PromptForFamilyInstancePlacementOptions options = SharedHolder0242.Get();
                // The face placement type is one of two constants, chosen by comparing the point
                // kind's integer value with a third constant.
                Solstice.Invoke(options, (FaceBasedPlacementType)((int)StaticHolder794.Invoke(placementDialog) == StateCodes.GetConstant(16860) ? StateCodes.GetConstant(16868) : StateCodes.GetConstant(16864)));
                // An OperationCanceledException from this call falls into the empty catch below
                // and is treated as the normal end of placement, so processing continues.
                SingletonHolder05911.Invoke(uiDocument, familySymbol, options);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Any other exception is reported with its details, and the method returns without
                // running the progress step.
                MessageDialog.ShowError(ExceptionDetails.Invoke(ex), Caption);
                NullableBoolResetter.Reset(ref failedResult);
                return failedResult;
            }

            // Reset before the run so the emptiness check below sees an empty array if
            // RunPlacement stores nothing.
            context.createdInstances = Array.Empty<FamilyInstance>();
            // The starting success flag comes from a constant; RunPlacement may overwrite it.
            context.IsSuccessful = StateCodes.GetConstant(16872) != 0;

            // The progress dialog is given a title and message format, then runs
            // context.RunPlacement with its tracker.
            alleBex.Core.Revit.UI.Forms.ProgressDialogState arg = StaticHolder0222.Get().WithTitle(SingletonHolder06.Get()).WithMessageFormat(DocumentIndex.Get()).Run(new Action<alleBex.Core.Revit.UI.Forms.ProgressTrackerDialog>(context.RunPlacement));

            // With anything created, the result is whatever IsSuccessful holds after the progress
            // run.
            if (!Sequences.None<FamilyInstance>(context.createdInstances))
            {
                return new bool?(context.IsSuccessful);
            }

            // Reached when the run left createdInstances empty.
            NullableBoolResetter.Reset(ref emptyResult);
            return emptyResult;
        }

        /// <summary>
        /// Holds static delegate caches that are filled lazily with methods bound to the single
        /// Instance. Later calls therefore reuse one delegate instead of allocating a new one.
        /// </summary>
        [Serializable]
        internal sealed class GridSelectors
        {
            public static Func<(RevitLinkInstance, Document), IEnumerable<Grid>> LinkedGridsSelector;
            public static Func<Grid, XYZ> GridStartSelector;
            public static Func<Grid, XYZ> GridEndSelector;
            public static Action<FamilyInstance> CachedHideAction;
            public static Action<FamilyInstance> CachedRemoveAction;
            /// <summary>
            /// The shared object that the cached hide and remove delegates are bound to.
            /// </summary>
            public static readonly GridSelectors Instance = SelfInstanceHolder0252.Get();

            internal IEnumerable<Grid> GetLinkedGrids((RevitLinkInstance, Document) link)
            {
                // Collects elements of the grid category from the link's document (Item2) and
                // casts them to Grid. Cast throws if any collected element is not a Grid.
                return StaticHolder0826.Invoke(InstanceHolder464.Get(StateHolder39.Get(link.Item2), AssemblyLookup.Get(GridTypeHolder.GetTypeHandle())), BuiltInCategory.OST_Grids).Cast<Grid>();
            }

            internal XYZ GetGridStart(Grid grid)
            {
                // Treats the grid's curve as a line and derives the start point from it.
                return DualHolder022.Invoke(LineCaster2.CastToLine(ConstantHolder923.Invoke(grid)));
            }

            internal XYZ GetGridEnd(Grid grid)
            {
                // Applies GeoCoder to the same value that GetGridStart returns.
                return GeoCoder.Get(DualHolder022.Invoke(LineCaster2.CastToLine(ConstantHolder923.Invoke(grid))));
            }

            internal void HideInstance(FamilyInstance instance)
            {
                // Hiding and removing both call FamilyPlacement.ClearInstance, so they have the
                // same effect.
                FamilyPlacement.ClearInstance(instance);
            }

            internal void RemoveInstance(FamilyInstance instance)
            {
                FamilyPlacement.ClearInstance(instance);
            }
        }

        /// <summary>
        /// Shared state for grid placement. GridPointFinder reads the dialog, point data, names and
        /// index-limit flag, and writes IsMirrored, HasChanges and placedInstances.
        /// </summary>
        private sealed class PlacementContext
        {
            public ItemSpec PlacementDialog;
            public bool IsMirrored;
            public alleBex.Core.Revit.Points.PointGenerationData pointData;
            public List<string> ValueNames;
            public bool HasIndexLimit;
            public bool HasChanges;
            public List<FamilyInstance> placedInstances;
            public Document document;
            public FamilySymbol familySymbol;

            internal void HideAllInstances()
            {
                // Applies ClearInstance to every placed instance; the first call fills the
                // delegate cache.
                SelfInstanceHolder1203.Invoke(placedInstances, GridSelectors.CachedHideAction ?? (GridSelectors.CachedHideAction = new Action<FamilyInstance>(GridSelectors.Instance.HideInstance)));
            }
        }

        /// <summary>
        /// Per-point state: generated points are offset from gridPoint along directions taken from
        /// candidatePoints.
        /// </summary>
        private sealed class GridPointFinder
        {
            public XYZ gridPoint;
            public List<XYZ> candidatePoints;
            public List<XYZ> generatedPoints;
            public PlacementContext context;

            internal bool IsAtGridStart(Grid grid)
            {
                (XYZ, XYZ) endpoints = ConnectorFilters.GetEndpoints(ConstantHolder923.Invoke(grid));
                // Compares by reference, so only the very same XYZ object counts as the endpoint,
                // not an equal coordinate.
                return (ReferenceEquals(gridPoint, endpoints.Item1) ? 1 : 0) == StateCodes.GetConstant(121948);
            }

            internal bool IsAtGridEnd(Grid grid)
            {
                // Same reference test as IsAtGridStart, but against the second endpoint.
                return (ReferenceEquals(gridPoint, ConnectorFilters.GetEndpoints(ConstantHolder923.Invoke(grid)).Item2) ? 1 : 0) == StateCodes.GetConstant(121952);
            }

            /// <summary>
            /// Returns null for no candidates and returns a candidate at once when its distance
            /// matches a constant within tolerance. Otherwise it keeps the smallest transformed
            /// distance. A tie replaces the current best only when isApart is false.
            /// </summary>
            internal XYZ FindNearestPoint(XYZ point)
            {
                double? tolerance = default;
                double minDistance = StateCodes.GetDouble(121956);
                XYZ nearest = SentinelType94.Get();
                if (Sequences.None<XYZ>(candidatePoints))
                {
                    return null;
                }

                foreach (XYZ candidate in candidatePoints)
                {
                    double distance = StaticHolder1036.Invoke(point, candidate);
                    // The tolerance is reset before each comparison so AreEqual never sees a
                    // leftover value.
                    NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                    if (DoubleTolerance.AreEqual(distance, StateCodes.GetDouble(121964), tolerance))
                    {
                        return candidate;
                    }

                    // Judged on the raw distance, before the transform on the next line changes
                    // it.
                    bool isApart = distance > StateCodes.GetDouble(121972);
                    distance = InstanceHolder0553.Get(distance);
                    if (!(distance > minDistance))
                    {
                        NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                        if (!(DoubleTolerance.AreEqual(distance, minDistance, tolerance) & isApart))
                        {
                            minDistance = distance;
                            nearest = candidate;
                        }
                    }
                }

                return nearest;
            }

            internal void AddPointForGrid(Direction direction, XYZ point)
            {
                // Acts only when the dialog's direction setting matches the given direction.
                if (InstanceHolder983.Get(SharedHolder073.Invoke(context.PlacementDialog), direction))
                {
                    XYZ nearest = FindNearestPoint(point);
                    TypeHolder080.Invoke(candidatePoints, nearest);
                    // The generated point combines gridPoint with the dialog offset and the
                    // normalized nearest candidate.
                    Nester.Invoke(generatedPoints, ConstantHolder572.Get(gridPoint, Holder01.Get(GroveOffset.Invoke(context.PlacementDialog), XYZNormalizer.Invoke(nearest))));
                }
            }

            internal void GeneratePoints()
            {
                // The start index, bound and step all come from constants and the generatedPoints
                // count.
                for (int i = StateCodes.GetConstant(121980); i < SelfInstanceHolder46.Invoke(generatedPoints); i += StateCodes.GetConstant(121996))
                {
                    context.IsMirrored = StateCodes.GetConstant(121984) != 0;
                    // With an index limit, whether the name advances depends on an unsigned
                    // comparison of i with a constant; otherwise it depends on a constant flag.
                    bool increment = context.HasIndexLimit ? (uint)i > (uint)StateCodes.GetConstant(121988) : StateCodes.GetConstant(121992) != 0;
                    (string name, bool changed) = FamilyPlacement.GetNextName(SharedInstanceHolder1122.Invoke(context.pointData), context.ValueNames, increment);
                    // The new name is stored in the point data before placing, so each instance
                    // receives the fresh name.
                    InstanceHolder025.Invoke(context.pointData, name);
                    // Once HasChanges is true it stays true for the remaining iterations.
                    context.HasChanges = context.HasChanges | changed;

                    // Places an instance at the i-th generated point using the current name and
                    // adds it to placedInstances.
                    PsiHolder.Invoke(context.placedInstances, FamilyPlacement.PlaceInstance(context.document, null, SingletonHolder0566.Invoke(generatedPoints, i), SharedInstanceHolder1122.Invoke(context.pointData), PointDataAccessor.Invoke(context.pointData), context.familySymbol, NoticeBoard.Invoke(context.pointData), FamilyPlacement.PlacementMode.Standard, ""));
                }
            }
        }

        private sealed partial class PlacedInstancesContext
        {
            public Document document;
            public FamilyInstance[] instances;
            /// <summary>
            /// Filled by the progress run and checked by PlaceByPicking to choose its return value.
            /// </summary>
            public FamilyInstance[] createdInstances;
            public alleBex.Core.Revit.Points.PointGenerationData pointData;
            public List<string> parameterNames;
            public bool IsSuccessful;
            public Action OnCompleted;

            internal void HideCreatedInstances()
            {
                // Runs the cached remove delegate, which is ClearInstance, on each created
                // instance.
                SequenceHelpers.ForEach<FamilyInstance>(createdInstances, GridSelectors.CachedRemoveAction ?? (GridSelectors.CachedRemoveAction = new Action<FamilyInstance>(GridSelectors.Instance.RemoveInstance)));
            }
        }

        private sealed class ExistingIdFilter
        {
            public HashSet<ElementId> existingIds;
            public alleBex.Core.Revit.UI.Forms.ProgressTrackerDialog progressDialog;
            public PlacedInstancesContext context;

            internal bool IsExisting(FamilyInstance instance)
            {
                // Uses a set lookup on the instance's id and compares the outcome with a constant
                // flag.
                return (SingletonHolder0828.Invoke(existingIds, ConstantHolder632.Invoke(instance)) ? 1 : 0) == StateCodes.GetConstant(122004);
            }
        }
    }
}
