using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ControlBindings
    {
        /// <summary>
        /// Lets the user pick one of the choices over Revit's main window; the selected key is
        /// offered first, and defaultValue is returned when nothing is picked.
        /// </summary>
        public static TKey ShowPicker<TKey>(this Dictionary<TKey, string> choices, Document document, Stream imageStream, string caption, string prompt, string helpLink, TKey selectedKey, TKey defaultValue) =>
            ShowDictionaryInputBox(choices, ActiveDocumentContext.MainWindowHandle, imageStream, caption, prompt, caption, selectedKey, defaultValue);
    }
}
