/*
 * Extension helpers on Revit views and element ids that build a parameter filter rule from an
 * ElementOption comparer, apply or copy a view template, isolate elements in a view, lock a 3D
 * view's orientation, and push solid-fill or cleared graphic overrides onto elements. Model
 * changes go through InTransaction with the view's document and a callback, either a SharedContext
 * method or View3D.SaveOrientationAndLock, that runs inside it. IsolateElementsInView puts its ids
 * and flags into one SharedContext that both of its transactions read. Both override methods end
 * in ApplyGraphicOverrides and differ only in the OverrideGraphicSettings they pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// Maps each comparer to the matching ParameterFilterRuleFactory string overload and calls
        /// it with elementId as the parameter id and value as the text to compare. For example,
        /// Option3 with "Wall" yields an equals rule. A comparer outside Option0 to Option11 throws
        /// ArgumentOutOfRangeException before any rule is built.
        /// </summary>
        public static FilterRule CreateFilterRule(
            this ElementId elementId,
            ElementOption comparer,
            string value)
        {
            // Every case either assigns this delegate or throws, so it is always set by the time
            // the factory is called.
            Func<ElementId, string, bool, FilterRule> factory;

            switch (comparer)
            {
                case ElementOption.Option0:

                    factory = ParameterFilterRuleFactory.CreateBeginsWithRule;
                    break;

                case ElementOption.Option1:

                    factory = ParameterFilterRuleFactory.CreateContainsRule;
                    break;

                case ElementOption.Option2:

                    factory = ParameterFilterRuleFactory.CreateEndsWithRule;
                    break;

                case ElementOption.Option3:

                    factory = ParameterFilterRuleFactory.CreateEqualsRule;
                    break;

                case ElementOption.Option4:

                    factory = ParameterFilterRuleFactory.CreateGreaterOrEqualRule;
                    break;

                case ElementOption.Option5:

                    factory = ParameterFilterRuleFactory.CreateGreaterRule;
                    break;

                case ElementOption.Option6:

                    factory = ParameterFilterRuleFactory.CreateLessOrEqualRule;
                    break;

                case ElementOption.Option7:

                    factory = ParameterFilterRuleFactory.CreateLessRule;
                    break;

                case ElementOption.Option8:

                    factory = ParameterFilterRuleFactory.CreateNotBeginsWithRule;
                    break;

                case ElementOption.Option9:

                    factory = ParameterFilterRuleFactory.CreateNotContainsRule;
                    break;

                case ElementOption.Option10:

                    factory = ParameterFilterRuleFactory.CreateNotEndsWithRule;
                    break;

                case ElementOption.Option11:

                    factory = ParameterFilterRuleFactory.CreateNotEqualsRule;
                    break;

                default:

                    throw new ArgumentOutOfRangeException("Ren unknown", comparer, MessageIcons.Value);
            }

            // The third argument is the factory's case-sensitivity flag, read from a StateCodes
            // constant, so every rule built here shares the same setting.
            return factory(elementId, value, StateCodes.GetConstant(84812) != 0);
        }

        /// <summary>
        /// Builds the same rule with the comparer as the extension receiver; it only reorders the
        /// arguments.
        /// </summary>
        public static FilterRule CreateFilterRule(
            this ElementOption comparer,
            ElementId elementId,
            string value)
        {
            return CreateFilterRule(elementId, comparer, value);
        }

        /// <summary>
        /// Does nothing unless templateId is valid and resolves to a View in the view's document.
        /// When value is true, the template is linked to the view. When value is false, the
        /// template's parameters are copied once through ApplyViewTemplateParameters, and the view
        /// stays unlinked.
        /// </summary>
        public static void SetElementVisibility(
            this View view,
            ElementId templateId,
            bool value)
        {
            if (IsValid(templateId))
            {
                var template = view.Document.GetElement(templateId) as View;

                if (template != null)
                {
                    if (value)
                    {
                        view.ViewTemplateId = templateId;

                        // Returning here keeps linking and copying from both happening.
                        return;
                    }

                    view.ApplyViewTemplateParameters(template);
                }
            }
        }

        /// <summary>
        /// Collects the ids to act on and applies them in a single transaction through
        /// SharedContext.ApplyChanges. Explicitly passed ids take precedence. Otherwise, ids come
        /// from document elements that pass IsInView when hideHidden is set, plus the ids the
        /// view-scoped collector returns when selectDisplayable is set. With both flags set, an id
        /// can appear twice.
        /// </summary>
        public static void IsolateElementsInView(
            this View view,
            IEnumerable<ElementId> elementToSelectids = null,
            bool hideHidden = true,
            bool selectDisplayable = true)
        {
            var context = new SharedContext();
            context.View = view;
            context.ShouldHide = hideHidden;
            context.ApplyOverrides = selectDisplayable;

            // A null view ends the call before the document is read.
            if (context.View == null)
            {
                return;
            }

            var doc = context.View.Document;

            // If the view is in the temporary mode named by a StateCodes constant,
            // SetTemporaryMode runs in its own transaction before any ids are gathered.
            if (context.View.IsInTemporaryViewMode((TemporaryViewMode)StateCodes.GetConstant(84816)))
            {
                InTransaction(doc, StaticHolder0385.Invoke(), context.SetTemporaryMode);
            }

            // Starting from an empty list lets both AddRange calls below append to it.
            context.ElementIds = new List<ElementId>();

            if (elementToSelectids != null)
            {
                context.ElementIds = elementToSelectids.ToList();
            }
            else
            {
                if (context.ShouldHide)
                {
                    context.ElementIds.AddRange(GetIds(new FilteredElementCollector(doc)
                        .WhereElementIsNotElementType()
                        .Where(context.IsInView)));
                }

                if (context.ApplyOverrides)
                {
                    context.ElementIds.AddRange(new FilteredElementCollector(doc, context.View.Id)
                        .WhereElementIsNotElementType()
                        .ToElementIds());
                }
            }

            // With no ids, no transaction is opened.
            if (context.ElementIds.None())
            {
                return;
            }

            InTransaction(doc, StaticHolder617.Invoke(), context.ApplyChanges);
        }

        /// <summary>
        /// Returns true with baseview null when the lock was run. Returns false with a localized
        /// message in baseview when the view's options cannot be modified or the view cannot be
        /// locked. A view that is not a View3D returns a flag from a StateCodes constant and leaves
        /// baseview null.
        /// </summary>
        public static bool TryLockOrientation(
            this View view,
            out string baseview)
        {
            baseview = null;

            var view3D = view as View3D;

            if (view3D == null)
            {
                return StateCodes.GetConstant(84820) != 0;
            }

            if (view.CanModifyViewSpecificOptions() is false)
            {
                baseview = LanguageManager.GetLanguages().NoNchanges;
            }
            else if (view3D.CanBeLocked() is false)
            {
                baseview = LanguageManager.GetLanguages().NsAvedView3d;
            }
            else
            {
                InTransaction(view.Document, SingletonHolder0395.Invoke(), view3D.SaveOrientationAndLock);
            }

            // Success is judged only by whether a message was set, not by the outcome of the
            // transaction.
            return string.IsNullOrEmpty(baseview);
        }

        /// <summary>
        /// Builds one OverrideGraphicSettings that paints surface patterns, and cut patterns too
        /// when modelsurface is set, with the document's first solid fill pattern in the given
        /// color. It colors projection and cut lines the same way, then hands the settings,
        /// resolver and flags to ApplyGraphicOverrides.
        /// </summary>
        public static void ApplySolidFillOverrides(
            this View view,
            IEnumerable<Element> elements,
            System.Drawing.Color color,
            System.Action<Element> resolver = null,
            int transparency = 100,
            bool selectable = false,
            bool postResolver = false,
            bool modelsurface = false
            )
        {
            Autodesk.Revit.DB.Color fillBack = TransformColorToColor(color);

            // First throws if the document holds no solid fill pattern.
            var fillPattern = new FilteredElementCollector(view.Document)
                .OfClass(typeof(FillPatternElement)).Cast<FillPatternElement>()
                .First((fill) => fill.GetFillPattern().IsSolidFill);

            OverrideGraphicSettings overrider = new OverrideGraphicSettings();

            overrider.SetSurfaceForegroundPatternColor(fillBack);
            overrider.SetSurfaceForegroundPatternId(fillPattern.Id);
            overrider.SetSurfaceForegroundPatternVisible(StateCodes.GetConstant(84824) != 0);
            overrider.SetSurfaceBackgroundPatternColor(fillBack);
            overrider.SetSurfaceBackgroundPatternId(fillPattern.Id);
            overrider.SetSurfaceBackgroundPatternVisible(StateCodes.GetConstant(84828) != 0);

            if (modelsurface)
            {
                overrider.SetCutForegroundPatternColor(fillBack);
                overrider.SetCutForegroundPatternId(fillPattern.Id);
                overrider.SetCutForegroundPatternVisible(StateCodes.GetConstant(84832) != 0);
                overrider.SetCutBackgroundPatternColor(fillBack);
                overrider.SetCutBackgroundPatternId(fillPattern.Id);
                overrider.SetCutBackgroundPatternVisible(StateCodes.GetConstant(84836) != 0);
            }

            overrider.SetProjectionLineColor(fillBack);
            overrider.SetCutLineColor(fillBack);

            // Halftone and surface transparency are set only when transparency is below a
            // StateCodes threshold; otherwise both keep their defaults.
            if (transparency < StateCodes.GetConstant(84840))
            {
                overrider.SetHalftone(StateCodes.GetConstant(84844) != 0);
                overrider.SetSurfaceTransparency(transparency);
            }

            ApplyGraphicOverrides(view, elements, overrider, resolver, selectable, postResolver);
        }

        /// <summary>
        /// A fresh OverrideGraphicSettings carries no overrides, so applying it resets the
        /// elements' graphics in the view.
        /// </summary>
        public static void ClearGraphicOverrides(
            this View view,
            IEnumerable<Element> elements,
            System.Action<Element> resolver = null,
            bool selectable = false,
            bool postResolver = false)
        {
            ApplyGraphicOverrides(view, elements, new OverrideGraphicSettings(), resolver, selectable, postResolver);
        }
    }
}
