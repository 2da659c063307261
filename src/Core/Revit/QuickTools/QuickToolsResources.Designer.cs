namespace alleBex.Core.Revit.QuickTools
{
    #region

    using System;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    #endregion

    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class QuickToolsResources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuickToolsResources"/> class.
        /// </summary>
        internal QuickToolsResources()
        {
        }

        /// <summary>
        /// Gets the ResourceManager representing the QuickToolsResources class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("alleBex.Core.Revit.QuickTools.QuickToolsResources", typeof(QuickToolsResources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Gets the CultureInfo of the current thread's strings.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot locate element.
        /// </summary>
        internal static string CannotLocateElementErrorTitle
        {
            get => ResourceManager.GetString("CannotLocateElementErrorTitle", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot locate transition.
        /// </summary>
        internal static string CannotLocateTransitionError
        {
            get => ResourceManager.GetString("CannotLocateTransitionError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select the end element of the downstream elements to be connected..
        /// </summary>
        internal static string ConnectingEndSelectionPrompt
        {
            get => ResourceManager.GetString("ConnectingEndSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select the end element of the downstream elements to move with the current point attracted to the connection..
        /// </summary>
        internal static string ConnectionEndSelectionPrompt
        {
            get => ResourceManager.GetString("ConnectionEndSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to No connection selected.
        /// </summary>
        internal static string ConnectionEndSelectionTitle
        {
            get => ResourceManager.GetString("ConnectionEndSelectionTitle", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Lines are not connected..
        /// </summary>
        internal static string ConnectionFailureError
        {
            get => ResourceManager.GetString("ConnectionFailureError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Pick the connector.
        /// </summary>
        internal static string ConnectorSelectionPrompt
        {
            get => ResourceManager.GetString("ConnectorSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to One or more differences was caught. This might create undesirable results, continue trim?.
        /// </summary>
        internal static string ContinueOnDifferencesConfirmationPrompt
        {
            get => ResourceManager.GetString("ContinueOnDifferencesConfirmationPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Unknown error in copy connecting.
        /// </summary>
        internal static string CopyConnectCopyFailureError
        {
            get => ResourceManager.GetString("CopyConnectCopyFailureError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Copy connect selection error.
        /// </summary>
        internal static string CopyConnectCopySelectionFailureError
        {
            get => ResourceManager.GetString("CopyConnectCopySelectionFailureError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select the upstream element to be connected to the downstream elements. .
        /// </summary>
        internal static string CopyConnectElementSelectionPrompt
        {
            get => ResourceManager.GetString("CopyConnectElementSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select the end element of the downstream elements to connect..
        /// </summary>
        internal static string CopyConnectEndSelectionPrompt
        {
            get => ResourceManager.GetString("CopyConnectEndSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Plugin can not connect these element sizes, please try exporting from the footage tool and trimming manually..
        /// </summary>
        internal static string CopyConnectMultipleSizeError
        {
            get => ResourceManager.GetString("CopyConnectMultipleSizeError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Mixed size error.
        /// </summary>
        internal static string CopyConnectMultipleSizeErrorTitle
        {
            get => ResourceManager.GetString("CopyConnectMultipleSizeErrorTitle", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select the end element to continue Copy/Connecting.
        /// </summary>
        internal static string CopyConnectNextEndSelectionPrompt
        {
            get => ResourceManager.GetString("CopyConnectNextEndSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Plugin couldnot find unconnected connectors of Source Element..
        /// </summary>
        internal static string CopyConnectNoConnectorError
        {
            get => ResourceManager.GetString("CopyConnectNoConnectorError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Sizing From Trimmed Element Failed.
        /// </summary>
        internal static string CopyConnectResizeFailureError
        {
            get => ResourceManager.GetString("CopyConnectResizeFailureError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Resizing the Tap Failed..
        /// </summary>
        internal static string CopyConnectResizeTapError
        {
            get => ResourceManager.GetString("CopyConnectResizeTapError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Resizing Tap Failed.
        /// </summary>
        internal static string CopyConnectResizeTapErrorTitle
        {
            get => ResourceManager.GetString("CopyConnectResizeTapErrorTitle", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select the connector toIsolate Connection..
        /// </summary>
        internal static string DisconnectElementsConnectorSelectionPrompt
        {
            get => ResourceManager.GetString("DisconnectElementsConnectorSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select the element to Discsonnect..
        /// </summary>
        internal static string DisconnectElementsElementSelectionPrompt
        {
            get => ResourceManager.GetString("DisconnectElementsElementSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select a movable element in connected Element Line or Click on empty space to Deselect all elements..
        /// </summary>
        internal static string ElementMoveSelectionPrompt
        {
            get => ResourceManager.GetString("ElementMoveSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot slice element on equipment..
        /// </summary>
        internal static string ElementSlicerCantSliceAgainstEquipmentError
        {
            get => ResourceManager.GetString("ElementSlicerCantSliceAgainstEquipmentError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot slice between two points in the same location..
        /// </summary>
        internal static string ElementSlicerCantSliceSamePointError
        {
            get => ResourceManager.GetString("ElementSlicerCantSliceSamePointError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Found more than one target of the validation filter..
        /// </summary>
        internal static string ElementSlicerInvalidMultiSliceSelectionErrorText
        {
            get => ResourceManager.GetString("ElementSlicerInvalidMultiSliceSelectionErrorText", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot find a path between the two points.
        /// </summary>
        internal static string ElementSlicerNoPathFoundError
        {
            get => ResourceManager.GetString("ElementSlicerNoPathFoundError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select parts to modify..
        /// </summary>
        internal static string ElementSlicerPackageModifyPrompt
        {
            get => ResourceManager.GetString("ElementSlicerPackageModifyPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Pick first point..
        /// </summary>
        internal static string ElementSlicerPickFirstPointPrompt
        {
            get => ResourceManager.GetString("ElementSlicerPickFirstPointPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select runs to delete.
        /// </summary>
        internal static string ElementSlicerPickRunsPrompt
        {
            get => ResourceManager.GetString("ElementSlicerPickRunsPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Pick second point..
        /// </summary>
        internal static string ElementSlicerPickSecondPointPrompt
        {
            get => ResourceManager.GetString("ElementSlicerPickSecondPointPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Eletrical Tool modified a pinned element, automatically reverting via move to start of run. .
        /// </summary>
        internal static string ElementSlicerPinnedModifyError
        {
            get => ResourceManager.GetString("ElementSlicerPinnedModifyError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to The new spool elbow rotation is not set to trim to a rotation..
        /// </summary>
        internal static string ElementSlicerSpoolModifyError
        {
            get => ResourceManager.GetString("ElementSlicerSpoolModifyError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Force creation?.
        /// </summary>
        internal static string IgnoreNonParallelPrompt
        {
            get => ResourceManager.GetString("IgnoreNonParallelPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Please Select Point to place offset.
        /// </summary>
        internal static string InsertOffsetPrompt
        {
            get => ResourceManager.GetString("InsertOffsetPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Please select runs perpendicular to the parallel runs. .
        /// </summary>
        internal static string InvalidNonParallelSelection
        {
            get => ResourceManager.GetString("InvalidNonParallelSelection", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Element is immovable..
        /// </summary>
        internal static string MobileElementImmovableError
        {
            get => ResourceManager.GetString("MobileElementImmovableError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Can&apos;t determine information for this element..
        /// </summary>
        internal static string MobileElementInvalidError
        {
            get => ResourceManager.GetString("MobileElementInvalidError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select runs to move OR click on empty space to deselect all runs..
        /// </summary>
        internal static string MultiRunElementSelectionPrompt
        {
            get => ResourceManager.GetString("MultiRunElementSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot find applicable fitting..
        /// </summary>
        internal static string MultiTrimCannotFindApplicableFittingError
        {
            get => ResourceManager.GetString("MultiTrimCannotFindApplicableFittingError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot find fittings with name {0}.
        /// </summary>
        internal static string MultiTrimCannotFindNamedFittingError
        {
            get => ResourceManager.GetString("MultiTrimCannotFindNamedFittingError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot determine which direction to trim in.
        /// </summary>
        internal static string MultiTrimDirectionIndeterminableError
        {
            get => ResourceManager.GetString("MultiTrimDirectionIndeterminableError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Eletrical Tool can not determine required trim direction.
        /// </summary>
        internal static string MultiTrimDirectionNeededTitle
        {
            get => ResourceManager.GetString("MultiTrimDirectionNeededTitle", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Sets do not match criteria..
        /// </summary>
        internal static string MultiTrimIncompatibleElementsError
        {
            get => ResourceManager.GetString("MultiTrimIncompatibleElementsError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot determine the trim location..
        /// </summary>
        internal static string MultiTrimIntersectionIndeterminableError
        {
            get => ResourceManager.GetString("MultiTrimIntersectionIndeterminableError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Trim intersection missing..
        /// </summary>
        internal static string MultiTrimIntersectionMissingError
        {
            get => ResourceManager.GetString("MultiTrimIntersectionMissingError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Not all elements are parallel..
        /// </summary>
        internal static string MultiTrimNotEveryElementParallelError
        {
            get => ResourceManager.GetString("MultiTrimNotEveryElementParallelError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Different number of runs..
        /// </summary>
        internal static string MultiTrimRunCountDifferentError
        {
            get => ResourceManager.GetString("MultiTrimRunCountDifferentError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select Anchor Bank.
        /// </summary>
        internal static string MultiTrimSelectFirstBankPrompt
        {
            get => ResourceManager.GetString("MultiTrimSelectFirstBankPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select first group of runs to trim or connect to..
        /// </summary>
        internal static string MultiTrimSelectFirstRunsPrompt
        {
            get => ResourceManager.GetString("MultiTrimSelectFirstRunsPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select Bank To Bank Trim Other Elements.
        /// </summary>
        internal static string MultiTrimSelectSecondBankPrompt
        {
            get => ResourceManager.GetString("MultiTrimSelectSecondBankPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select second group of runs to trim or connect to..
        /// </summary>
        internal static string MultiTrimSelectSecondRunsPrompt
        {
            get => ResourceManager.GetString("MultiTrimSelectSecondRunsPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot find unconnected connectors of selected elements.
        /// </summary>
        internal static string NoAvailableConnectorsError
        {
            get => ResourceManager.GetString("NoAvailableConnectorsError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to First Elbow Did Not Create Correctly.
        /// </summary>
        internal static string Offset1stElbowCreationError
        {
            get => ResourceManager.GetString("Offset1stElbowCreationError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Unknown Error in Offset Config.
        /// </summary>
        internal static string OffsetConfigError
        {
            get => ResourceManager.GetString("OffsetConfigError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Please select the location to move the element to..
        /// </summary>
        internal static string OffsetConnectMobilePrompt
        {
            get => ResourceManager.GetString("OffsetConnectMobilePrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Selection mismatch.
        /// </summary>
        internal static string OffsetConnectSelectionMissMatchError
        {
            get => ResourceManager.GetString("OffsetConnectSelectionMissMatchError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Please select a run to align the other to..
        /// </summary>
        internal static string OffsetConnectStationaryPrompt
        {
            get => ResourceManager.GetString("OffsetConnectStationaryPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Unknown Error During Offset Creation.
        /// </summary>
        internal static string OffsetDesignTimeFailure
        {
            get => ResourceManager.GetString("OffsetDesignTimeFailure", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Elements do not fit within the model, the offset will not work..
        /// </summary>
        internal static string OffsetDoesntFit
        {
            get => ResourceManager.GetString("OffsetDoesntFit", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Offset Elements Are In The Same Line.
        /// </summary>
        internal static string OffsetElementsAreInLineError
        {
            get => ResourceManager.GetString("OffsetElementsAreInLineError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Left.
        /// </summary>
        internal static string OffsetHorizontalDirections_Left
        {
            get => ResourceManager.GetString("OffsetHorizontalDirections_Left", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Right.
        /// </summary>
        internal static string OffsetHorizontalDirections_Right
        {
            get => ResourceManager.GetString("OffsetHorizontalDirections_Right", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select Point To Insert Offset, Then Hit Esc.
        /// </summary>
        internal static string OffsetInsertionPointPrompt
        {
            get => ResourceManager.GetString("OffsetInsertionPointPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Offset Visual Town Too Small - Annual Offset Angle Still Used in Geometry..
        /// </summary>
        internal static string OffsetLengthTooSmallError
        {
            get => ResourceManager.GetString("OffsetLengthTooSmallError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot Create Offset Element.
        /// </summary>
        internal static string OffsetMissingFamily
        {
            get => ResourceManager.GetString("OffsetMissingFamily", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to default elbow not found for current size.
        /// </summary>
        internal static string OffsetNoDefaultElbowError
        {
            get => ResourceManager.GetString("OffsetNoDefaultElbowError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot Find Non Rolling Offset Family Part.
        /// </summary>
        internal static string OffsetNon_RollingOffset
        {
            get => ResourceManager.GetString("OffsetNon_RollingOffset", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Unknown General Error, Offset Tool.
        /// </summary>
        internal static string OffsetOtherFailure
        {
            get => ResourceManager.GetString("OffsetOtherFailure", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select Quadrant for Offset.
        /// </summary>
        internal static string OffsetQuadrantPrompt
        {
            get => ResourceManager.GetString("OffsetQuadrantPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to To modify this offset you need to undo last change...
        /// </summary>
        internal static string OffsetRedo
        {
            get => ResourceManager.GetString("OffsetRedo", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot Find Offset Angle.
        /// </summary>
        internal static string OffsetRunOutOfAngle
        {
            get => ResourceManager.GetString("OffsetRunOutOfAngle", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to View is too sharp, offset will not be parallel..
        /// </summary>
        internal static string OffsetSharpViewWarning
        {
            get => ResourceManager.GetString("OffsetSharpViewWarning", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Specific Angles.
        /// </summary>
        internal static string OffsetSpecificAnglesDialogTitle
        {
            get => ResourceManager.GetString("OffsetSpecificAnglesDialogTitle", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Offset Complete. This is a {0} offset. No additional angle was required to make this offset..
        /// </summary>
        internal static string OffsetSuccessRectRolling
        {
            get => ResourceManager.GetString("OffsetSuccessRectRolling", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Bottom.
        /// </summary>
        internal static string OffsetTargetElevations_Bottom
        {
            get => ResourceManager.GetString("OffsetTargetElevations_Bottom", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Middle.
        /// </summary>
        internal static string OffsetTargetElevations_Middle
        {
            get => ResourceManager.GetString("OffsetTargetElevations_Middle", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Top.
        /// </summary>
        internal static string OffsetTargetElevations_Top
        {
            get => ResourceManager.GetString("OffsetTargetElevations_Top", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Offset Cannot Continue.
        /// </summary>
        internal static string OffsetThrown
        {
            get => ResourceManager.GetString("OffsetThrown", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Please try a different angle..
        /// </summary>
        internal static string OffsetTryDifferentAngle
        {
            get => ResourceManager.GetString("OffsetTryDifferentAngle", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Horizontal.
        /// </summary>
        internal static string OffsetTypes_Horizontal
        {
            get => ResourceManager.GetString("OffsetTypes_Horizontal", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Rolling.
        /// </summary>
        internal static string OffsetTypes_Rolling
        {
            get => ResourceManager.GetString("OffsetTypes_Rolling", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Vertical.
        /// </summary>
        internal static string OffsetTypes_Vertical
        {
            get => ResourceManager.GetString("OffsetTypes_Vertical", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Down.
        /// </summary>
        internal static string OffsetVerticalDirections_Down
        {
            get => ResourceManager.GetString("OffsetVerticalDirections_Down", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Up.
        /// </summary>
        internal static string OffsetVerticalDirections_Up
        {
            get => ResourceManager.GetString("OffsetVerticalDirections_Up", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to All Grids Must Be Parallel But At Least One Selected Grid Was Not Parallel To The Reference Line..
        /// </summary>
        internal static string QuickDimensionGridsNotParallelError
        {
            get => ResourceManager.GetString("QuickDimensionGridsNotParallelError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select Section Of Linked Model To Use As Dimension Reference..
        /// </summary>
        internal static string QuickDimensionLinkedReferenceSelectionPrompt
        {
            get => ResourceManager.GetString("QuickDimensionLinkedReferenceSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to The Only Available Dimension Type Is Not Linear, Dimensions Cannot Be Created..
        /// </summary>
        internal static string QuickDimensionNoLinearDimensionTypesError
        {
            get => ResourceManager.GetString("QuickDimensionNoLinearDimensionTypesError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to A complete set of grid reference lines are not present in either view to construct a viable dimension..
        /// </summary>
        internal static string QuickDimensionNotEnoughInputError
        {
            get => ResourceManager.GetString("QuickDimensionNotEnoughInputError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to QuickDimension Was Not Able To Locate The Screen Location You Selected To Place The New Reference Dimension On.  Please Retry The Operation And Repick The Location..
        /// </summary>
        internal static string QuickDimensionPickLocationError
        {
            get => ResourceManager.GetString("QuickDimensionPickLocationError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Please Select The Location On The View To Dimension To.
        /// </summary>
        internal static string QuickDimensionPickLocationPrompt
        {
            get => ResourceManager.GetString("QuickDimensionPickLocationPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Please Select The Dimension Reference Targets In The Linked Model.
        /// </summary>
        internal static string QuickDimensionReferenceSelectionPrompt
        {
            get => ResourceManager.GetString("QuickDimensionReferenceSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Plase Select The Runs To Dimension.
        /// </summary>
        internal static string QuickDimensionSelectionPrompt
        {
            get => ResourceManager.GetString("QuickDimensionSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to The Command Received Too Many Elements.  We Currently Only Support Dimensioning A Single Run Of Elbows, Tees, And Fittings..
        /// </summary>
        internal static string QuickDimensionTooManyElementsError
        {
            get => ResourceManager.GetString("QuickDimensionTooManyElementsError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Reconnect Results.
        /// </summary>
        internal static string ReconnectResultsText
        {
            get => ResourceManager.GetString("ReconnectResultsText", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select start and end elements for disconnect elements..
        /// </summary>
        internal static string ReconnectSelectElementsForDisconnectPrompt
        {
            get => ResourceManager.GetString("ReconnectSelectElementsForDisconnectPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select the connector to delete an element from..
        /// </summary>
        internal static string RemoveElementsConnectorSelectionPrompt
        {
            get => ResourceManager.GetString("RemoveElementsConnectorSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to An unknown error occurred during the delete. Continue?.
        /// </summary>
        internal static string RemoveElementsContinueOnErrorPrompt
        {
            get => ResourceManager.GetString("RemoveElementsContinueOnErrorPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot Connect Elements.
        /// </summary>
        internal static string RemoveElementsGeneralConnectionErrorTitle
        {
            get => ResourceManager.GetString("RemoveElementsGeneralConnectionErrorTitle", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot Connect Elements: Selected Line And Connection Line Do Not Have An Equal Number Of Elements..
        /// </summary>
        internal static string RemoveElementsMismatchedElementCountError
        {
            get => ResourceManager.GetString("RemoveElementsMismatchedElementCountError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Please select the primary connector to delete an element from..
        /// </summary>
        internal static string RemoveElementsMovingConnectorsSelectionPrompt
        {
            get => ResourceManager.GetString("RemoveElementsMovingConnectorsSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Pinned element found, retry with 1 of these elements unpinned..
        /// </summary>
        internal static string RemoveElementsPinnedError
        {
            get => ResourceManager.GetString("RemoveElementsPinnedError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to You Selected Both Connections In The Same Run, Please Select A Connection At The End Of A Run And Try Again..
        /// </summary>
        internal static string RemoveElementsSelectedSameRunError
        {
            get => ResourceManager.GetString("RemoveElementsSelectedSameRunError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select A Connected Element In The Run You Wish To Adjust..
        /// </summary>
        internal static string RemoveElementsSelectMovableConnectingElementPrompt
        {
            get => ResourceManager.GetString("RemoveElementsSelectMovableConnectingElementPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select The Element You Wish To Hold &apos;Stationary&apos;.
        /// </summary>
        internal static string RemoveElementsSelectStationaryElementPrompt
        {
            get => ResourceManager.GetString("RemoveElementsSelectStationaryElementPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select the element that will remain stationary in the modification.
        ///If no elment is selected, Eletrical Tools will guess as to which element should remain stationary..
        /// </summary>
        internal static string RemoveElementsStationaryElementSelectionPrompt
        {
            get => ResourceManager.GetString("RemoveElementsStationaryElementSelectionPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to &apos;Stationary&apos; Element Not Set, Eletrical Tools Will Continue Using The Selected Proximity Method To Determine A &apos;Stationary&apos; Element..
        /// </summary>
        internal static string RemoveElementsStationaryMissingConfirmationPrompt
        {
            get => ResourceManager.GetString("RemoveElementsStationaryMissingConfirmationPrompt", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to One or more chosen elements are incompatible for this operation.  Try a different pair..
        /// </summary>
        internal static string ServiceMismatchError
        {
            get => ResourceManager.GetString("ServiceMismatchError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Service Mismatch.
        /// </summary>
        internal static string ServiceMismatchErrorTitle
        {
            get => ResourceManager.GetString("ServiceMismatchErrorTitle", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Swap Elements.
        /// </summary>
        internal static string SwapCommandButtonText
        {
            get => ResourceManager.GetString("SwapCommandButtonText", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Swaps the locations of pairs of rigid tees, valved, and unspecified elements..
        /// </summary>
        internal static string SwapCommandToolTipText
        {
            get => ResourceManager.GetString("SwapCommandToolTipText", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Cannot Perform Swap.
        /// </summary>
        internal static string SwapError
        {
            get => ResourceManager.GetString("SwapError", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Only parallel line swapping is currently supported.
        ///.
        /// </summary>
        internal static string SwapOnlyParallelLinesSupported
        {
            get => ResourceManager.GetString("SwapOnlyParallelLinesSupported", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select first compatible element to swap..
        /// </summary>
        internal static string SwapSelectFirstElement
        {
            get => ResourceManager.GetString("SwapSelectFirstElement", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Select second compatible element to swap..
        /// </summary>
        internal static string SwapSelectSecondElement
        {
            get => ResourceManager.GetString("SwapSelectSecondElement", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Tolerance.
        /// </summary>
        internal static string Tolerance
        {
            get => ResourceManager.GetString("Tolerance", resourceCulture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Current View Is Not A 3D View Or A Georeferenced 2D View. Select View To Continue..
        /// </summary>
        internal static string ViewSelectorPrompt
        {
            get => ResourceManager.GetString("ViewSelectorPrompt", resourceCulture);
        }
    }
}
