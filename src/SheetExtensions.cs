/*
 * Fills a sheet's title block name and type from its view sheet, and runs a sheet-generation
 * dialog that yields per-sheet number and name selectors. ShowSheetPicker reads the TitleBlock and
 * TitleBlockType values that ApplyTitleBlock sets. When any sheet lacks a title block, the dialog
 * is shown a second time with no preset text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.Sheets.Forms;

namespace alleBex
{
    internal static class SheetExtensions
    {
        /// <summary>
        /// Returns the same instance so calls can chain. A null ViewSheet uses
        /// NullValues.FamilyInstance instead of a lookup.
        /// </summary>
        internal static TSheetData ApplyTitleBlock<TSheetData>(
            this TSheetData sheetData)
            where TSheetData : SheetData
        {
            var viewSheet = sheetData.ViewSheet;
            var titleBlock =
                viewSheet is not null
                    ? ConnectorFilters.GetTitleBlock(viewSheet)
                    : NullValues.FamilyInstance;

            // The ?? turns both a missing title block and a null name into an empty string, so
            // neither property is null afterwards.
            sheetData.TitleBlock =
                (titleBlock is not null
                    ? ConnectorFilters.GetTitleBlockName(titleBlock)
                    : null) ?? "";
            sheetData.TitleBlockType =
                (titleBlock is not null
                    ? ConnectorFilters.GetTitleBlockTypeName(titleBlock)
                    : null) ?? "";

            return sheetData;
        }

        internal static bool ShowSheetPicker<TSheetData>(
            this IEnumerable<TSheetData> sheets,
            alleBex.Core.Revit.ValidatableForm form,
            string title,
            bool dialogFlag,
            out Func<TSheetData, string> sheetNumberSelector,
            out Func<TSheetData, string> sheetNameSelector)
            where TSheetData : SheetData
        {
            // Out parameters must be assigned before any return, so an early return leaves both
            // selectors null.
            sheetNumberSelector = null;
            sheetNameSelector = null;

            // The deconstructed locals are captured by the selector lambdas below, so later
            // reassignment changes what those lambdas return.
            var (SheetNumber, SheetName) =
                GenerateSheetDialog.ShowGenerateSheetDialog(
                    ActiveDocumentContext.Current,
                    form,
                    title,
                    ResourceText.UseExistingTitleBlock(),
                    null,
                    StateCodes.GetCode(8080) != 0,
                    dialogFlag);

            if (TextUtilities.IsNullOrEmpty(SheetNumber))
            {
                // The returned flag comes from StateCodes.GetCode rather than a literal.
                return StateCodes.GetCode(8084) != 0;
            }

            sheetNumberSelector = _ => SheetNumber;
            sheetNameSelector = _ => SheetName;

            // Choosing the existing-title-block text switches the selectors to each sheet's own
            // title block values.
            if (StringEquality.AreEqual(
                    SheetNumber,
                    ResourceText.UseExistingTitleBlock()))
            {
                if (sheets.Any(sheetData =>
                    TextUtilities.IsNullOrEmpty(sheetData.TitleBlock)))
                {
                    MessageDialog.Show(
                        ErrorMessages.MissingTitleBlock(),
                        MessageIcons.Warning);

                    (SheetNumber, SheetName) =
                        GenerateSheetDialog.ShowGenerateSheetDialog(
                            ActiveDocumentContext.Current,
                            form,
                            title,
                            "",
                            null,
                            StateCodes.GetCode(8088) != 0,
                            dialogFlag);

                    // Returning here keeps the selectors from above, which now yield the second
                    // dialog's values because they capture the reassigned locals.
                    if (TextUtilities.IsNullOrEmpty(SheetNumber))
                    {
                        return StateCodes.GetCode(8092) != 0;
                    }
                }

                // TitleBlock becomes the sheet number and TitleBlockType the name, with the dialog
                // values passed as defaults.
                sheetNumberSelector = sheetData =>
                    TextUtilities.ValueOrDefault(sheetData.TitleBlock, SheetNumber);
                sheetNameSelector = sheetData =>
                    TextUtilities.ValueOrDefault(sheetData.TitleBlockType, SheetName);
            }

            return StateCodes.GetCode(8096) != 0;
        }
    }
}
