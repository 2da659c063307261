/*
 * Lets the user pick one supported clearance shape, edit its clearance settings in a dialog, and
 * then create clearance elements from the edited settings. The picked shape supplies both the
 * starting settings and, through its source, the elements that the new clearance is built from.
 * The settings value passes from the shape to the dialog by reference and then on to element
 * creation. Declining either the pick or the dialog returns Cancelled before anything is created.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.Clearance.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex {

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ClearanceSettingsCommand : CommandBase2 {

        protected override string ButtonText => ByteOrderMark.Get();
        public override string ToolTip    => AspenHolder2.Get();

        public override Stream IconResource => ResourceLoader2.GetStream(
            IconResourceNames.Get(), ResourceStrings.Get(314401));

        protected override string LongDescription => ResourceStrings.Get(314448);

        protected override Result Execute(
            ExternalCommandData commandData, ref string message, ElementSet elements) {
            var uiDoc = commandData.Application.ActiveUIDocument;
            var doc = uiDoc.Document;
            // Only elements accepted by IsSupportedFamilyInstance can be picked, and only one of
            // them.
            Predicate<Element>[] filters = new Predicate<Element>[] { ClearanceHelper.IsSupportedFamilyInstance };
            if (!SelectionHelper.Pick(
                new ElementFilter2(filters), uiDoc,
                multiple: false, prompt: StaticHolder0436.Get(),
                out var picked, null,
                StateCodes.GetConstant(78252) != 0, StateCodes.GetConstant(78256) != 0)) return Result.Cancelled;
            // The cast assumes every element the filter admits is a DirectShape; any other element
            // would throw InvalidCastException here.
            var dataSource = (DirectShape)picked.First();
            var settings = ClearanceHelper.GetClearanceSettings(dataSource);
            // Because settings is passed by ref, the dialog's edits replace the values read from
            // the shape before they reach CreateClearanceElements.
            if (!ClearanceSettingsDialog.ShowDialog(
                ActiveDocumentContext.MainWindowHandle, this, ref settings, StateCodes.GetConstant(78264) != 0))
                return Result.Cancelled;
            // Exactly one element group, resolved from the shape's source, is paired with exactly
            // one shape, the picked one.
            ClearanceHelper.CreateClearanceElements(doc,
                Sequences.YieldSingle<IEnumerable<Element>>(
                    ConnectorFilters.ToElements(CoralBeacon.Get(ClearanceHelper.GetSource(dataSource)), doc)),
                Sequences.YieldSingle(dataSource), settings);
            return Result.Succeeded;
        }
    }
}
