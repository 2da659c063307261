/*
 * A Revit external command that lets the user pick a face through a custom selection filter, then
 * applies the picked reference to a view inside a transaction. Execute fills a PickContext with
 * the document and view, and derives an element id from the view's sketch plane, falling back to
 * another source when that fails. The id is passed to PlaneFaceFilter, which screens each
 * candidate during picking. A non-null pick runs PickContext.ApplyPick through
 * ConnectorFilters.RunTransaction. A Revit InvalidOperationException is logged, shown in a dialog,
 * and followed by posting a built-in command.
 */
using System;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Revit.Exceptions;

namespace alleBex
{
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    internal sealed class PlaneFacePickCommand : CommandBase2
    {
        /// <summary>
        /// Static, so every instance of the command shares one value; it is only reached through
        /// HelpLinkUrl.
        /// </summary>
        private static string helpLinkUrl;

        protected override string ButtonText =>
            Bayou.Get();

        public override string ToolTip =>
            StaticHolder1177.Get();

        protected override string LongDescription =>
            ResourceStrings.GetString(116182);

        internal static string HelpLinkUrl
        {
            get { return helpLinkUrl; }
            set { helpLinkUrl = value; }
        }

        public override string ClassName =>
            InstanceHolder135.Get();

        public override System.IO.Stream IconResource =>
            ResourceLoader2.GetStream(IconResourceNames.Get(), ResourceStrings.GetString(116209));

        /// <summary>
        /// Lets the user pick a planar face and applies it to the active view inside a transaction.
        /// </summary>
        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Holds the document, view and picked reference so that ApplyPick can later run as a
            // parameterless callback inside the transaction.
            var context = new PickContext();
            UIDocument uiDocument = SelfHolder0123.Invoke(InstanceHolder01811.Invoke(commandData));
            context.Document2 = SelfHolder063.Invoke(uiDocument);
            context.View = StaticHolder0775.Invoke(uiDocument);

            try
            {
                Selection selection = Holder0284.Invoke(uiDocument);

                // Id of the current work plane, if the view has one
                ElementId planeId = null;
                // A null sketch plane leaves planeId null, which sends control to the fallback
                // below.
                SketchPlane sketchPlane = SilverAnchor.Invoke(context.View);
                if (sketchPlane != null)
                {
                    Reference planeReference = SelfHolder0172.Get(sketchPlane);
                    if (planeReference != null)
                        planeId = SingletonHolder0517.Get(planeReference);
                }

                // Covers both a missing sketch plane and a plane whose reference yields nothing,
                // so the filter receives the fallback id in either case.
                if (planeId == null)
                    planeId = SelfInstanceHolder92.Get();

                // The object type and both flags come from StateCodes constants. Only what
                // PlaneFaceFilter allows can be picked.
                context.PickedReference = ObjectPicker.PickObject(selection,
                    (ObjectType)StateCodes.GetConstant(24264),
                    SelfInstanceHolder0432.Get(),
                    new PlaneFaceFilter(context.Document2, planeId),
                    StateCodes.GetConstant(24268) != 0,
                    StateCodes.GetConstant(24272) != 0);

                // A null pick ends the command early with its own status, before any transaction
                // is opened.
                if (context.PickedReference == null)
                    return (Result)StateCodes.GetConstant(24276);

                // ApplyPick reads the context fields, so View, Document2 and PickedReference must
                // all be assigned before this call.
                ConnectorFilters.RunTransaction(context.Document2, CommandTitle, context.ApplyPick);
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException ex)
            {
                // Only Revit's InvalidOperationException is handled here; any other exception
                // leaves Execute.
                LogManager.Get().Error(ex);
                RevitCommands.ShowDialog(null, CommandTitle,
                    Holder1053.Get(ConstantHolder104.Get(), ResourceStrings.GetString(1847), ExceptionDetails.Invoke(ex)),
                    Holder0332.Get(StateHolder192.Get(), CommandTitle),
                    null, null,
                    StateCodes.GetConstant(24280) != 0,
                    (RevitCommands.DialogIcon)StateCodes.GetConstant(24284));
                SlotHolder662.Invoke(InstanceHolder01811.Invoke(commandData),
                    PostableCommandLookup.Get((PostableCommand)StateCodes.GetConstant(24288)));
            }

            // Reached after a completed transaction and also after a handled exception, so both
            // paths return the same status.
            return (Result)StateCodes.GetConstant(24292);
        }

        private sealed class PlaneFaceFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
        {
            private readonly Autodesk.Revit.DB.Document document;
            private readonly Autodesk.Revit.DB.ElementId currentPlaneId;

            public PlaneFaceFilter(Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.ElementId currentPlaneId)
            {
                this.document = document;
                this.currentPlaneId = currentPlaneId;
            }

            private Autodesk.Revit.DB.Document Document => document;

            private Autodesk.Revit.DB.ElementId CurrentPlaneId => currentPlaneId;

            /// <summary>
            /// Element-level screening is delegated entirely to StaticHolder0253; the face tests
            /// happen in AllowReference.
            /// </summary>
            public bool AllowElement(Autodesk.Revit.DB.Element element)
            {
                return StaticHolder0253.Invoke(element);
            }

            public bool AllowReference(Autodesk.Revit.DB.Reference reference, Autodesk.Revit.DB.XYZ position)
            {
                Element element = SelfHolder115.Invoke(Document, reference);

                PlanarFace face = null;
                // The tests short-circuit in order. The element is checked for null before any
                // call uses it, and face is assigned only when the first three tests fail, so face
                // is non-null after this block.
                if (element == null
                    || (int)ConnectorFilters.GetBuiltInCategory(element) == StateCodes.GetConstant(123108)
                    || InstanceHolder1039.Get(ConstantHolder632.Invoke(element), CurrentPlaneId)
                    || (face = PlanarFaceCaster.TryCast(SlotHolder553.Invoke(element, reference))) == null)
                {
                    return StateCodes.GetConstant(123112) != 0;
                }

                // The view is looked up again from ActiveDocumentContext on every call rather than
                // taken from the command's PickContext.
                View view = StaticHolder0775.Invoke(ActiveDocumentContext.ActiveUIDocument);

                // Starts from one constant. For the two view types named by constants 123116 and
                // 123120, a view that is not a View3D or fails TypeHolder111 switches it to
                // constant 123124.
                bool skipFaceCheck = StateCodes.GetConstant(123128) != 0;
                if (view != null)
                {
                    ViewType viewType = SingletonHolder0154.Invoke(view);
                    if ((int)viewType == StateCodes.GetConstant(123116) || (int)viewType == StateCodes.GetConstant(123120))
                    {
                        View3D view3D = ObjectAsView3DCaster.AsView3D(view);
                        if (view3D == null || !TypeHolder111.Invoke(view3D))
                            skipFaceCheck = StateCodes.GetConstant(123124) != 0;
                    }
                }

                if (skipFaceCheck)
                    return StateCodes.GetConstant(123132) != 0;

                XYZ normal = FaceNormalGetter.Invoke(face);

                Options options = QueueMonitor.Get();
                OptionsReferenceSetter.Invoke(options, StateCodes.GetConstant(123136) != 0);
                StaticHolder0875.Invoke(options, view);
                GeometryElement geometry = SingletonHolder06410.Invoke(element, options);

                // Faces of family instances are reported in symbol coordinates
                if (geometry.OfType<GeometryInstance>().Any())
                {
                    normal = SelfHolder0162.Invoke(
                        SingletonHolder0814.Invoke(geometry.OfType<GeometryInstance>().First()), normal);
                }

                // Compares the value DistanceCalculator derives from the view and the normal
                // against a target and a tolerance, both read from StateCodes.
                bool matches = DoubleTolerance.IsAlmostEqual(
                    DistanceCalculator.Invoke(StringEscaper.Invoke(view), normal),
                    StateCodes.GetDouble(123140),
                    StateCodes.GetDouble(123148));

                // For example, a match gives 1 on the left, so the method returns true only if
                // constant 123156 equals 1.
                return (matches ? 1 : 0) == StateCodes.GetConstant(123156);
            }
        }

        private sealed class PickContext
        {
            public View View;
            public Document Document2;
            public Reference PickedReference;

            /// <summary>
            /// Meant to run inside RunTransaction after a successful pick. It passes the value
            /// SheetHolder023 derives from the document and reference to JuniperSpool, then calls
            /// SharedHolder064 on the same view.
            /// </summary>
            internal void ApplyPick()
            {
                JuniperSpool.Invoke(View, SheetHolder023.Get(Document2, PickedReference));
                SharedHolder064.Invoke(View);
            }
        }
    }
}
