/*
 * Defines a Revit ribbon command, run with manual transaction and regeneration, that supplies its
 * label, tooltip, icon and description through resource lookups and supports hanger placement.
 * TryPlaceHangers reads configuration data from a source object, gathers candidate elements using
 * values from the command's settings, and stops with a message if no family symbol resolves.
 * MeasureSupportLength casts a directional search from a family instance's location point, lets a
 * callback filter hits, and turns the tracked distance into a length. GetSearchDirection supplies
 * that search direction from two configured angles.
 */
using System.IO;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class HangerPlacementButton : HangerCommandBase
    {
        /// <summary>
        /// Static, so every instance of the command shares this one value.
        /// </summary>
        private static string helpLinkUrl;

        private SeismicSupportConfigurationData placementInfo;
        private Level[] levels;
        private ElementId previousFamilyId;
        private readonly HashSet<string> unsupportedHangerFamilies = new HashSet<string>();

        protected override string ButtonText => SingletonHolder07111.Invoke();

        public override string ToolTip => SlotHolder212.Invoke();

        public override Stream IconResource => ResourceLoader2.GetStream(
            IconResourceNames.Invoke(),
            ResourceStrings.GetString(176858)
        );

        internal static string HelpLinkUrl
        {
            get => helpLinkUrl;
            set => helpLinkUrl = value;
        }

        public override string LongDescription => InstanceHolder1019.Invoke();

        private protected override bool RequiresLinkedModels
        {
            get
            {
                // The flag comes from the StateCodes constant table rather than a literal: any
                // nonzero value means true.
                return StateCodes.GetConstant(37004) != 0;
            }
        }

        private protected override string ClassName => StaticHolder1125.Invoke();

        internal SeismicSupportConfigurationData PlacementInfo
        {
            get { return placementInfo; }
            set { placementInfo = value; }
        }

        internal Level[] Levels
        {
            get { return levels; }
            set { levels = value; }
        }

        private HashSet<string> UnsupportedHangerFamilies => unsupportedHangerFamilies;

        /// <summary>
        /// Other elements fall through to the constant result. A family instance whose first text
        /// parameter matches the resource pattern is judged only by whether its second parameter
        /// equals the expected resource string, and a missing parameter reads as null.
        /// </summary>
        private protected override bool IsUnsupportedElement(Element element)
        {
            if (FamilyInstanceCastHelper.AsFamilyInstance(element) != (Element)null)
            {
                if (TextUtilities.IsMatch(ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(57258), (string)null, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)StateCodes.GetConstant(37008)), ResourceStrings.GetString(176907)))
                    return TextUtilities.IsEqual(ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(20220), (string)null, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)StateCodes.GetConstant(37012)), ResourceStrings.GetString(176922));
            }
            return StateCodes.GetConstant(37016) != 0;
        }

        private protected override bool TryPlaceHangers()
        {
            // Run must come before GetResult on the same source. Any status other than the
            // expected constant returns before any state is stored.
            if ((int)JsonDeserializer.Run<SeismicSupportConfigurationData>(StaticHolder1083.Invoke(this)) != StateCodes.GetConstant(37020))
            {
                return StateCodes.GetConstant(37024) != 0;
            }
            SingletonHolder803.Invoke(this,
                JsonDeserializer.GetResult<SeismicSupportConfigurationData>(StaticHolder1083.Invoke(this)));
            // Elements are collected with two values read from the same settings object that later
            // fills the error message.
            StaticHolder186.Invoke(this,
               ConnectorFilters.GetElements(StaticHolder1083.Invoke(this),
                SingletonHolder078.Get(InstanceHolder09410.Invoke(this)),
                SelfInstanceHolder47.Get(InstanceHolder09410.Invoke(this))));
            // With no family symbol nothing can be placed. The user is shown the two settings
            // values, in swapped order, and the method returns early.
            if (ArchiveReader.Invoke(this) == (FamilySymbol)null)
            {
                MessageDialog.Show(MessageFormatter2.Invoke(LinkResolver.Invoke(),
                    SelfInstanceHolder47.Get(InstanceHolder09410.Invoke(this)),
                    SingletonHolder078.Get(InstanceHolder09410.Invoke(this))),
                    MessageIcons.Value);
                return StateCodes.GetConstant(37028) != 0;
            }
            // This extra lookup runs only when the settings value equals the constant.
            if ((int)InstanceHolder40.Get(InstanceHolder09410.Invoke(this)) == StateCodes.GetConstant(37032))
            {
                InstanceHolder0529.Invoke(this,
                    ConnectorFilters.Lookup(StaticHolder1083.Invoke(this)));
            }
            return StateCodes.GetConstant(37036) != 0;
        }

        #region Support Placement Helpers

        private ElementId PreviousFamilyId
        {
            get { return previousFamilyId; }
            set { previousFamilyId = value; }
        }

        private XYZ GetSearchDirection(FamilyInstance instance, bool reverse)
        {
            // The first transform turns about an axis through the instance's point by the negative
            // of the configured angle, converted to radians.
            Transform rotation = SingletonHolder0714.Invoke(AxisHolder.Get(StateHolder152.Invoke(), StaticHolder773.Get(instance)),
                -ConnectorFilters.ToRadians(AngleHolder.Get(InstanceHolder09410.Invoke(this))));
            var angle = ConnectorFilters.ToRadians(SelfHolder1024.Get(InstanceHolder09410.Invoke(this)));
            // Reverse mirrors the second angle against a constant instead of simply negating it.
            if (reverse)
            {
                angle = StateCodes.GetDouble(37288) - angle;
            }
            return SelfHolder0162.Get(RillHolder2.Invoke(
                SingletonHolder0714.Invoke(
                    GeoCoder.Invoke(StateHolder152.Invoke()), angle), rotation), StaticHolder773.Get(instance));
        }

        private double MeasureSupportLength(FamilyInstance instance, FamilyInstance excludedInstance, double searchDistance, bool includeLinkedModels, bool reverse)
        {
           
            // The starting value is the result if no accepted hit ever updates it.
            double closestDistance = StateCodes.GetDouble(37296);
            var dir =  GetSearchDirection(instance, reverse);
            Element[] nearbyElements = ElementProximitySearch.FindNearbyElements(instance,
                PointExtractor.Get(LocationPointCasts.CastToLocationPoint(SharedHolder062.Get(instance))), 
                    StateCodes.GetConstant(37304) != 0, 
                         StateCodes.GetDouble(37308),

                (searchDistance), (candidate, linkedElementId, distance, ignoreDistance) =>
                {
                    // In linked mode only link instances count. A link whose document title passes
                    // the StaticHolder0663 check against the configured value is rejected, and an
                    // accepted hit is resolved to the element inside the linked document.
                    if (includeLinkedModels)
                    {
                        RevitLinkInstance vie = RevitLinkInstanceCasts.TryCastToRevitLinkInstance(candidate);
                        if (vie == null || StaticHolder0663.Invoke(ConnectorFilters.GetTitle(Zephyr3.Get(vie)), Holder70.Get(InstanceHolder09410.Invoke(this))))
                        {
                            return StateCodes.GetConstant(126756) != 0;
                        }
                        candidate = ReminderService.Get(Zephyr3.Get(vie), linkedElementId);
                    }
                     if (!ConnectorFilters.IsSupportedHost(candidate))
                    {
                       
                        return StateCodes.GetConstant(126760) != 0;
                    }
                    // Hits flagged ignoreDistance still pass the host check but leave
                    // closestDistance unchanged.
                    if (!ignoreDistance)
                    {
                        closestDistance = StaticHolder706.Invoke(distance, closestDistance);

                    }
                    return StateCodes.GetConstant(126764) != 0;
                }, StateCodes.GetConstant(37316) != 0, Sequences.YieldSingle<FamilyInstance>(excludedInstance), dir, View3DHolder.View);
            // The length scales the tracked distance by a trig factor of the configured angle,
            // then adds one coordinate of the instance's point. For example, a distance of 10, a
            // factor of 0.5 and a coordinate of 3 give 10 × 0.5 + 3 = 8.
            return closestDistance * TrigHolder.Invoke(ConnectorFilters.ToRadians(AngleHolder.Get(InstanceHolder09410.Invoke(this))))
                    + InstanceHolder092.Get(PointExtractor.Get(LocationPointCasts.CastToLocationPoint(SharedHolder062.Get(instance))));
        }

        #endregion
    }
}
