using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    /// <summary>
    /// Asks for the scope of a location assignment; the location areas selected at the time come
    /// with it.
    /// </summary>
    internal static class AssignLocationOptionsPrompt
    {
        internal static bool TryPrompt(out SelectionScope scope, out ElementWrapper[] wrappers)
        {
            UIDocument uiDocument = ActiveDocumentContext.ActiveUIDocument;
            wrappers = uiDocument == null
                ? Array.Empty<ElementWrapper>()
                : uiDocument.Selection.GetElementIds().Select(uiDocument.Document.GetElement)
                    .Where(ElementWrapper.IsSupported).Cast<FamilyInstance>()
                    .Select(instance => new ElementWrapper(instance)).ToArray();
            Dictionary<SelectionScope?, string> choices = Enum.GetValues(typeof(SelectionScope)).Cast<SelectionScope>()
                .ToDictionary(value => (SelectionScope?)value, value => value.ToString());
            var command = new LocationAreaCommand();
            SelectionScope? choice = ControlBindings.ShowDictionaryInputBox(choices, ActiveDocumentContext.MainWindowHandle, command.IconResource,
                command.WindowTitle, command.ToolTip, command.WindowTitle, choices.Keys.FirstOrDefault(), null);
            scope = choice.GetValueOrDefault();
            return choice.HasValue;
        }
    }
}
