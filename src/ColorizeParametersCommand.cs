/*
 * Revit external command that resolves the active UI document, takes its document and an element
 * id read from the current selection, and hands both to ApplyColorizer, which runs the colorizer
 * with data deserialized from the active document context.
 */
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction around Execute, so any model
    /// changes must come from transactions started in the called code.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    internal sealed class ColorizeParametersCommand : CommandBase2
    {
        private static string _helpLinkUrl;

        protected override string ButtonText => ButtonCaption.GetText();

        /// <summary>
        /// Fills a description template with the prompt message of a newly created
        /// ParameterSyncCommand.
        /// </summary>
        protected override string LongDescription =>
            BindingExpressionBuilder.GetText(LongDescriptionTemplate.GetText(),
                new ParameterSyncCommand().PromptMessage);

        internal static string HelpLinkUrl { get => _helpLinkUrl; set => _helpLinkUrl = value; }

        public override string ToolTip => alleBex.ToolTipText.GetText();

        public override Stream IconResource => ResourceLoader2.GetStream(IconResourceNames.GetText(),
            ResourceStrings.GetString(220248));

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument activeUIDocument = DocumentAccessor.Get(CommandDataAccessor.Get(commandData));
            ApplyColorizer(ElementSettingsReader.Get(activeUIDocument),
                ElementIdAccessor.Get(SelectionAccessor.Get(activeUIDocument)));
            // The result is read from a lookup, not a literal.
            return (Result)StateCodes.GetValue(48164);
        }

        internal static void ApplyColorizer(Document document, ElementId elementId)
        {
            // A throwaway instance supplies PromptMessage, and null is passed as the third
            // argument.
            ColorizerRunner.Run(ColorizerDataAccessor.Get(JsonDeserializer.Deserialize<ColorizerData>(ActiveDocumentContext.ActiveDocument)), ConnectorFilters.Collect(document, elementId, FilterMode.Default), null, new ColorizeParametersCommand().PromptMessage, ColorizerScope.Default);
        }
    }
}
