/*
 * Describes a Revit element that a sleeve opening passes through: its type and family names, a
 * thickness, and the planar faces of its solid geometry. The public constructor tries casts in a
 * fixed order (wall, wall foundation, floor, face wall), and the first match sets Thickness and
 * returns. If none match, IsValid is re-set from a state constant. EnumerateFaces reads the
 * element's geometry with configured options. When the element belongs to another document with a
 * known link instance, each solid is mapped through that link's transform before its planar faces
 * are yielded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class SleeveOpening
    {
        internal SleeveBuilder Worker { get; }
        internal Element Element { get; }
        internal string Type { get; }
        internal string Family { get; }
        internal double Thickness { get; }
        internal bool IsValid { get; }
        public PlanarFace[] Faces { get; }

        private SleeveOpening()
        {
            IsValid = StateCodes.GetConstant(3096) != 0;
            Element = ElementHolder.ElementValue;
            Type = ResourceStrings.GetString(21624);
            Family = ResourceStrings.GetString(21624);
            Thickness = StateCodes.GetDouble(3100);
            Faces = Array.Empty<PlanarFace>();
        }

        /// <summary>
        /// Shared placeholder built by the private constructor, so it has no Worker and an empty
        /// Faces array.
        /// </summary>
        internal static SleeveOpening Empty { get; } = new SleeveOpening();

        internal SleeveOpening(SleeveBuilder worker, Element element)
        {
            IsValid = StateCodes.GetConstant(3108) != 0;
            Worker = worker;
            Element = element;
            Type = ConnectorFilters.GetTypeName(element);
            Family = ConnectorFilters.GetFamilyName(element);
            // Faces is taken before the view check below, so an element that fails that check
            // still keeps its faces; ToArray runs the lazy enumeration once, here.
            Faces = EnumerateFaces(ActiveDocumentContext.ActiveDocument).ToArray();
            if (SelfHolder1082.Invoke(element, ViewCache.View) == null)
            {
                IsValid = StateCodes.GetConstant(3112) != 0;
                return;
            }
            Wall wall = WallCaster.TryCast(element);
            if (wall != null)
            {
                Thickness = StateHolder682.Invoke(wall);
                return;
            }
            WallFoundation foundation = WallFoundationCaster.TryCast(element);
            if (foundation != null)
            {
                double volume = SingletonHolder01210.Invoke(CamelCaseNaming.Invoke(foundation, (BuiltInParameter)StateCodes.GetConstant(3116)));
                double length = SingletonHolder01210.Invoke(CamelCaseNaming.Invoke(foundation, (BuiltInParameter)StateCodes.GetConstant(3120)));
                double height = SingletonHolder01210.Invoke(CamelCaseNaming.Invoke(foundation, (BuiltInParameter)StateCodes.GetConstant(3124)));
                Thickness = volume / (length * height);
                return;
            }
            Floor floor = FloorCast.AsFloor(element);
            if (floor != null)
            {
                Thickness = SingletonHolder01210.Invoke(CamelCaseNaming.Invoke(floor, (BuiltInParameter)StateCodes.GetConstant(3128)));
                return;
            }
            FaceWall faceWall = FaceWallCaster.Cast(element);
            if (faceWall != null)
            {
                Thickness = StaticHolder277.Invoke(WallTypeCaster.CastToWallType(ConnectorFilters.GetElementType(faceWall)));
                return;
            }
            // Reached only when every cast above returned null, so Thickness keeps its default of
            // zero.
            IsValid = StateCodes.GetConstant(3132) != 0;
        }

        internal IEnumerable<PlanarFace> EnumerateFaces(Document document)
        {
            // With no element from the accessor the sequence is empty rather than an error.
            if (OpeningElementAccessor.Get(this) == null)
            {
                yield break;
            }
            // The options are set before the geometry is read, since they shape what
            // SingletonHolder06410 returns.
            Options options = QueueMonitor.Create();
            OptionsFlagSetter.Invoke(options, StateCodes.GetConstant(119316) != 0);
            SingletonHolder1016.Invoke(options, (ViewDetailLevel)StateCodes.GetConstant(119320));
            StaticHolder0063.Invoke(options, StateCodes.GetConstant(119324) != 0);
            Dictionary<string, (RevitLinkInstance, Document)> links = Tag24.Invoke(SingletonHolder0056.Get(this));
            string documentKey = ConnectorFilters.GetDocumentKey(SelfHolder0342.Invoke(OpeningElementAccessor.Get(this)));
            (RevitLinkInstance, Document) fallback = default;
            // The reset pair is what GetValueOrFallback returns when documentKey is missing from
            // links, so linkInstance can be null.
            RevitLinkPairResetter.ResetRevitLinkPair(ref fallback);
            RevitLinkInstance linkInstance = Sequences.GetValueOrFallback(links, documentKey, fallback).Item1;
            GeometryElement geometry = SingletonHolder06410.Invoke(OpeningElementAccessor.Get(this), options);
            foreach (GeometryObject geometryObject in geometry)
            {
                Solid solid = SolidCaster.AsSolid(geometryObject);
                if (solid == null)
                {
                    continue;
                }
                // Solids for which this check yields zero contribute no faces.
                if (SlotHolder41.Invoke(Strait.Invoke(solid)) == 0)
                {
                    continue;
                }
                // A solid is transformed only when its element's document differs from the one
                // passed in and a link instance was found; otherwise it is used as read.
                if (SelfHolder0342.Invoke(OpeningElementAccessor.Get(this)) != document && linkInstance != null)
                {
                    solid = InstanceHolder924.Get(solid, LinkTransformAccessor.Invoke(linkInstance));
                }
                // Only planar faces are yielded, and other face kinds are dropped.
                foreach (PlanarFace face in Strait.Invoke(solid).OfType<PlanarFace>())
                {
                    yield return face;
                }
            }
        }
    }
}
