/*
 * Wraps Revit's interactive element picking in extension methods on ISelectionFilter, so a filter
 * can both test elements and drive a pick. Most of the picking methods funnel into
 * TryPickElements, which can first reuse the document's current selection, then prompt the user,
 * turn the returned references into elements and map a cancelled pick to an empty result. The
 * remaining pieces are a settable factory for SelectionRequest objects, a language switch for a
 * text value, and a polling wait that stops when a cancellation token fires. SelectionRequest
 * pairs an ElementPicker with a finish callback and compares by the two delegates it holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace alleBex
{
    internal static partial class SelectionHelper
    {

        /// <summary>
        /// Shape of a custom picking routine: it gets the document, the filter, a prompt and an
        /// optional preselection, and hands back the picked elements as an array.
        /// </summary>
        public delegate Element[] ElementPicker(Document document, ISelectionFilter filter, string prompt, IList<Reference> preSelection);

        /// <summary>
        /// Holds a CancellationToken; WaitFor takes it by ref, so it reads the caller's own copy
        /// rather than a copy made for the call.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct CancelToken
        {
            public CancellationToken Token;
        }


        
        // References
        public static IEnumerable<Element> FilterElements(this ISelectionFilter filter, IEnumerable<Element> elements) => Enumerable.Where(elements, filter.AllowElement);
        
        /// <summary>
        /// Turns the ids into elements with ConnectorFilters.ToElements, then applies the filter;
        /// like the overload above it is lazy, so nothing is fetched or tested until the result is
        /// enumerated.
        /// </summary>
        public static IEnumerable<Element> FilterElements(this ISelectionFilter filter, IEnumerable<ElementId> elementIds, Document doc) => FilterElements(filter, ConnectorFilters.ToElements(elementIds, doc));

        /// <summary>
        /// Each element that passes the filter is wrapped in a new Reference built from that
        /// element; the filter runs again on every enumeration.
        /// </summary>
        public static IEnumerable<Reference> SelectReferences(this ISelectionFilter filter, IEnumerable<Element> elements) => FilterElements(filter, elements).Select(m => new Reference(m));
        
        public static IEnumerable<Reference> SelectReferences(this ISelectionFilter filter, IEnumerable<ElementId> elementIds, Document doc) => FilterElements(filter, elementIds, doc).Select(m => new Reference(m));

        
        // SelectionAllowEnterFinish
        public static SessionProperty<bool> AllowEnterKeyFinishInSelection { get; } = new SessionProperty<bool>(nameof(AllowEnterKeyFinishInSelection), true, false, null, null);

        
        // Selection
        public static IEnumerable<Element> PickElements(this ISelectionFilter filter, UIDocument uidoc, bool multiple, string prompt, bool catchCancellation = true)
        {
            // A null prompt becomes an empty string, no preselection is offered and the current
            // selection is ignored; the bool result is dropped, so a cancelled pick just yields no
            // elements.
            TryPickElements(filter, uidoc, multiple, prompt ?? "", out var elements, null, false, catchCancellation);
            return elements;
        }

        /// <summary>
        /// Picks one element, or several, that pass the filter. With useCurrentSelection the
        /// selected elements that pass the filter are taken without a pick when there are any.
        /// A cancelled pick answers false with no elements when catchCancellation is set.
        /// </summary>
        public static bool TryPickElements(this ISelectionFilter filter, UIDocument uidoc, bool multiple, string prompt, out IEnumerable<Element> elements, IList<Reference> preSelection, bool useCurrentSelection, bool catchCancellation)
        {
            Document document = uidoc.Document;
            // When the current selection holds at least one element that passes the filter, those
            // elements are returned and the user is never prompted; otherwise the code falls
            // through to an interactive pick.
            if (useCurrentSelection)
            {
                // ToArray runs the filter once, so the Any check and the caller see the same
                // elements without filtering again.
                Element[] selected = FilterElements(filter, uidoc.Selection.GetElementIds(), document).ToArray();
                if (selected.Any())
                {
                    elements = selected;
                    return true;
                }
            }
            try
            {
                // Multiple picks use PickObjects, with the preselection overload only when one is
                // given; a single pick is wrapped in a one-item array so both paths share the
                // conversion below.
                IList<Reference> references = multiple
                    ? (preSelection == null ? uidoc.Selection.PickObjects(ObjectType.Element, filter, prompt) : uidoc.Selection.PickObjects(ObjectType.Element, filter, prompt, preSelection))
                    : new[] { uidoc.Selection.PickObject(ObjectType.Element, filter, prompt) };
                // Materialised here so the Any check on return and later enumeration by the caller
                // do not call GetElement again.
                elements = references.Select(reference => document.GetElement(reference)).ToArray();
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException) when (catchCancellation)
            {
                elements = Enumerable.Empty<Element>();
                return false;
            }
            // True only when at least one element came back, so a multiple pick finished with
            // nothing selected also answers false.
            return elements.Any();
        }

        /// <summary>
        /// Forwards every argument unchanged to TryPickElements, so results and cancellation
        /// handling are identical; the same holds for each overload from here through
        /// TrySelectMultiple.
        /// </summary>
        public static bool PickElements(this ISelectionFilter filter, UIDocument uidoc, bool multiple, string prompt, out IEnumerable<Element> elements, IList<Reference> preSelection, bool useCurrentSelection, bool catchCancellation) =>
            TryPickElements(filter, uidoc, multiple, prompt, out elements, preSelection, useCurrentSelection, catchCancellation);

        public static bool Pick(this ISelectionFilter filter, UIDocument uidoc, bool multiple, string prompt, out IEnumerable<Element> elements, IList<Reference> preSelection, bool useCurrentSelection, bool catchCancellation) =>
            TryPickElements(filter, uidoc, multiple, prompt, out elements, preSelection, useCurrentSelection, catchCancellation);

        public static bool TryPick(this ISelectionFilter filter, UIDocument uidoc, bool multiple, string prompt, out IEnumerable<Element> elements, IList<Reference> preSelection, bool useCurrentSelection, bool catchCancellation) =>
            TryPickElements(filter, uidoc, multiple, prompt, out elements, preSelection, useCurrentSelection, catchCancellation);

        public static bool TryPickObjects(this ISelectionFilter filter, UIDocument uidoc, bool multiple, string prompt, out IEnumerable<Element> elements, IList<Reference> preSelection, bool useCurrentSelection, bool catchCancellation) =>
            TryPickElements(filter, uidoc, multiple, prompt, out elements, preSelection, useCurrentSelection, catchCancellation);

        public static bool TrySelect(this ISelectionFilter filter, UIDocument uidoc, bool multiple, string prompt, out IEnumerable<Element> elements, IList<Reference> preSelection, bool useCurrentSelection, bool catchCancellation) =>
            TryPickElements(filter, uidoc, multiple, prompt, out elements, preSelection, useCurrentSelection, catchCancellation);

        public static bool TrySelectMultiple(this ISelectionFilter filter, UIDocument uidoc, bool multiple, string prompt, out IEnumerable<Element> elements, IList<Reference> preSelection, bool useCurrentSelection, bool catchCancellation) =>
            TryPickElements(filter, uidoc, multiple, prompt, out elements, preSelection, useCurrentSelection, catchCancellation);

        /// <summary>
        /// Arguments are forwarded by position: the first bool becomes multiple, the second
        /// useCurrentSelection and the third catchCancellation.
        /// </summary>
        public static bool TrySelectElements(this ISelectionFilter filter, UIDocument uidoc, bool revitParameterValuesAreRequired, string prompt, out IEnumerable<Element> elements, IList<Reference> preSelection, bool applyDistinctElements, bool quitOnCanceledByUser) =>
            TryPickElements(filter, uidoc, revitParameterValuesAreRequired, prompt, out elements, preSelection, applyDistinctElements, quitOnCanceledByUser);

        /// <summary>
        /// Forwards every argument unchanged to TryPickElements.
        /// </summary>
        public static bool TryToSelectElementWithinAllebexConnectorElements(this ISelectionFilter filter, UIDocument uidoc, bool multiple, string prompt, out IEnumerable<Element> elements, IList<Reference> preSelection, bool useCurrentSelection, bool catchCancellation) =>
            TryPickElements(filter, uidoc, multiple, prompt, out elements, preSelection, useCurrentSelection, catchCancellation);


        /// <summary>
        /// A plain settable static property; it is null until some code assigns a factory, and any
        /// later assignment replaces it.
        /// </summary>
        public static Func<SelectionRequest> GetSelectionHandler { get; set; }
        
        /// <summary>
        /// Passes all arguments, including the last flag, straight to ObjectPicker.PickObject.
        /// </summary>
        public static Reference PickObject(Selection selection, ObjectType objectType, string prompt, ISelectionFilter filter, bool catchCancellation, bool _) =>
            ObjectPicker.PickObject(selection, objectType, prompt, filter, catchCancellation, _);

        /// <summary>
        /// A cancelled pick answers no references when catchCancellation is set, and throws otherwise.
        /// </summary>
        public static IList<Reference> PickObjects(Selection selection, ObjectType objectType, string prompt, ISelectionFilter filter, IList<Reference> preSelection, bool catchCancellation, bool _)
        {
            try
            {
                // The overload without a preselection is chosen when none is given.
                return preSelection == null ? selection.PickObjects(objectType, filter, prompt) : selection.PickObjects(objectType, filter, prompt, preSelection);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException) when (catchCancellation)
            {
                // A fresh, empty and mutable list each time; the last parameter plays no part
                // here.
                return new List<Reference>();
            }
        }

        /// <summary>
        /// True exactly when ObjectPicker.PickObject returns a reference; the last flag passed to
        /// it is always false here.
        /// </summary>
        public static bool TryPickObject(this ISelectionFilter filter, UIDocument uidoc, ObjectType pickType, string prompt, out Reference pickedRef, bool catchCancellation = true)
        {
            pickedRef = ObjectPicker.PickObject(uidoc.Selection, pickType, prompt, filter, catchCancellation, false);
            return pickedRef != null;
        }


        /// <summary>
        /// Reads the language of the running application through AmberCompass.GetUIApplication();
        /// each of the fourteen listed languages yields the method's own name, and any other
        /// language yields MessageIcons.Value.
        /// </summary>
        public static string GetLocalizedText() => AmberCompass.GetUIApplication().Application.Language switch
        {
            LanguageType.English_USA => nameof(GetLocalizedText),
            LanguageType.German => nameof(GetLocalizedText),
            LanguageType.Spanish => nameof(GetLocalizedText),
            LanguageType.French => nameof(GetLocalizedText),
            LanguageType.Italian => nameof(GetLocalizedText),
            LanguageType.Chinese_Simplified => nameof(GetLocalizedText),
            LanguageType.Chinese_Traditional => nameof(GetLocalizedText),
            LanguageType.Japanese => nameof(GetLocalizedText),
            LanguageType.Korean => nameof(GetLocalizedText),
            LanguageType.Russian => nameof(GetLocalizedText),
            LanguageType.Czech => nameof(GetLocalizedText),
            LanguageType.Polish => nameof(GetLocalizedText),
            LanguageType.Brazilian_Portuguese => nameof(GetLocalizedText),
            LanguageType.English_GB => nameof(GetLocalizedText),
            _ => MessageIcons.Value
        };


        /// <summary>
        /// Polls the condition until it holds, returning false as soon as cancellation is seen
        /// after a wait and otherwise true.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, ref CancelToken state)
        {
            while (!condition())
            {
                // Blocks the calling thread for up to 55 ms between checks; the token is tested
                // only after a wait, so a condition that is already true skips waiting.
                Thread.CurrentThread.Join(55);
                if (state.Token.IsCancellationRequested)
                {
                    return false;
                }
            }

            
            // Reached once the condition holds; a token cancelled before the first check still
            // makes the result false.
            return state.Token.IsCancellationRequested is false;
        }


        /// <summary>
        /// Immutable pair of a picker delegate and a finish callback with value equality: two
        /// requests are equal when they hold equal delegates, where delegates compare by target and
        /// method.
        /// </summary>
        public sealed class SelectionRequest : IEquatable<SelectionRequest>
        {
            private readonly ElementPicker _getSelectedElement;
            private readonly Action _finishPressedHandler;
            public SelectionRequest(ElementPicker getSelectedElement, Action finishPressedHandler)
            {
                _getSelectedElement = getSelectedElement;
                _finishPressedHandler = finishPressedHandler;
            }

            /// <summary>
            /// Copy constructor used by Clone; it copies the two delegate references, not the
            /// objects behind them.
            /// </summary>
            protected SelectionRequest(SelectionRequest original)
            {
                _getSelectedElement = original._getSelectedElement;
                _finishPressedHandler = original._finishPressedHandler;
            }

            /// <summary>
            /// Always typeof(SelectionRequest); it takes part in both Equals and GetHashCode.
            /// </summary>
            protected Type EqualityContract
            {
                get => typeof(SelectionRequest);
            }

            public ElementPicker GetSelection
            {
                get => _getSelectedElement;
                // The init accessors may write the readonly fields, so object initializers can set
                // or override a picker only at construction.
                init => _getSelectedElement = value;
            }

            public Action FinishPressedHandler
            {
                get => _finishPressedHandler;
                init => _finishPressedHandler = value;
            }
            public override string ToString()
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                // Builds text such as "SelectionRequest { GetSelection =
                // alleBex.SelectionHelper+ElementPicker, FinishPressedHandler = System.Action }",
                // since a delegate prints as its type name and a null one prints as nothing.
                System.Text.StringBuilder printMembersReturnValue = stringBuilder.Append(nameof(SelectionRequest));
                stringBuilder.Append(" { ");
                // TryAppendDetails always answers true, so the space before the closing brace is
                // always written.
                if (TryAppendDetails(stringBuilder))
                {
                    System.Text.StringBuilder arg = stringBuilder.Append(' ');
                }

                System.Text.StringBuilder arg2 = stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            protected bool TryAppendDetails(System.Text.StringBuilder builder)
            {
                // Throws InsufficientExecutionStackException if the stack is nearly exhausted,
                // instead of overflowing while printing.
                RuntimeHelpers.EnsureSufficientExecutionStack();
                builder.Append("GetSelection = ");
                builder.Append((object)GetSelection);
                builder.Append(", FinishPressedHandler = ");
                builder.Append((object)FinishPressedHandler);
                return true;
            }

            public static bool operator !=(SelectionRequest left, SelectionRequest right) => !(left == right);
            /// <summary>
            /// Same reference, both null included, is equal; a null left side with a non-null right
            /// is unequal; all other cases defer to Equals.
            /// </summary>
            public static bool operator ==(SelectionRequest left, SelectionRequest right)
            {
                if ((object)left != right)
                {
                    if ((object)left != null)
                    {
                        return left.Equals(right);
                    }

                    return false;
                }

                return true;
            }
            public override int GetHashCode()
            {
                // Combines the three hashes as (hType * -1521134295 + hPicker) * -1521134295 +
                // hFinish, wrapping on overflow; a null delegate hashes to 0, and equal requests
                // always give equal hashes.
                return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<ElementPicker>.Default.GetHashCode(_getSelectedElement)) * -1521134295 + EqualityComparer<Action>.Default.GetHashCode(_finishPressedHandler);
            }

            public override bool Equals(object obj) => Equals(obj as SelectionRequest);
            
            /// <summary>
            /// Same instance is equal; null is unequal; otherwise the contract type, then the
            /// picker, then the finish callback must all match.
            /// </summary>
            public bool Equals(SelectionRequest other)
            {
                if ((object)this != other)
                {
                    if ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<ElementPicker>.Default.Equals(_getSelectedElement, other._getSelectedElement))
                    {
                        return EqualityComparer<Action>.Default.Equals(_finishPressedHandler, other._finishPressedHandler);
                    }

                    return false;
                }

                return true;
            }

            /// <summary>
            /// The clone is a new instance that compares equal to this one.
            /// </summary>
            public SelectionRequest Clone()
            {
                return new SelectionRequest(this);
            }


            /// <summary>
            /// Enables positional unpacking such as var (picker, finish) = request; values come
            /// from the public properties.
            /// </summary>
            public void Deconstruct(out ElementPicker getSelectedElement, out Action finishPressedHandler)
            {
                getSelectedElement = this.GetSelection;
                finishPressedHandler = this.FinishPressedHandler;
            }
        }

    }
}
