/*
 * Prints a list of sheets by saving them as a named sheet set. The constructor collects the
 * document's sheet sets once. PrintSheets rejects null sheets, then asks for a folder name,
 * offering existing set names in a combo box. If the name matches a set, it runs the PDF export
 * and deletes that set. It then saves the sheets as a set under the name and updates the ref
 * folder only when that save commits.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal sealed class SheetPrinter
	{
		private readonly Document Document;

		private readonly ViewSheetSet[] AvailableSets;

		public SheetPrinter(Document document)
		{
			Document = document;
			// This is a snapshot taken at construction, so sets that PrintSheets later saves or
			// deletes are not reflected here.
			AvailableSets = new FilteredElementCollector(document).OfClass(typeof(ViewSheetSet)).Cast<ViewSheetSet>().ToArray();
		}

		public bool PrintSheets(ValidatableForm validatableForm, IEnumerable<ViewSheet> sheets, ref string folder)
		{
			// A single null sheet rejects the whole batch before the user is prompted.
			if (sheets.Any((ViewSheet x) => x == null))
			{
				MessageDialog.DisplaySimpleMsgBox(Msg.PrintNullSheets, MessageIcons.Value);
				return false;
			}
			string text = PromptForFolder(validatableForm, folder);
			if (text == null)
			{
				return false;
			}
			// Matching uses ordinal, case-sensitive string equality against the set names captured
			// at construction.
			ViewSheetSet viewSheetSet = AvailableSets.FirstOrDefault((ViewSheetSet c) => c.Name.Equals(text));
			if (viewSheetSet != null)
			{
				string fileName = "Sheets";
				// The call returning false cancels before the existing set is deleted.
				if (!RevitCommands.PrintPDFsToFolder(validatableForm, fileName, FolderNameType.DONT_USE, FileNameType.DONT_USE, CombineType.DONT_USE, null, overwriteExisting: true, RevitCommands.AskOverwrite.PromptYesNoToAll))
				{
					return false;
				}
				TransactionStatus transactionStatus = ConnectorFilters.RunInTransaction(viewSheetSet.Document, TransDesc.SetPrintSets, delegate
				{
					viewSheetSet.Document.Delete(viewSheetSet.Id);
					viewSheetSet.Dispose();
				});
			}
			ViewSet views = new ViewSet();
			SequenceHelpers.ForEach(sheets, delegate(ViewSheet sheet)
			{
				views.Insert(sheet);
			});
			PrintManager printManager = Document.PrintManager;
			// Select makes printing use the current view sheet set rather than the active view.
			printManager.PrintRange = PrintRange.Select;
			ViewSheetSetting ss = printManager.ViewSheetSetting;
			// The sheets are assigned to the in-session set first so that SaveAs stores them under
			// the entered name.
			ss.CurrentViewSheetSet.Views = views;
			TransactionStatus transactionStatus2 = ConnectorFilters.RunInTransaction(Document, TransDesc.SetSheetList, delegate
			{
				ss.SaveAs(text);
			});
			if (transactionStatus2 != TransactionStatus.Committed)
			{
				return false;
			}
			folder = text;
			MessageDialog.DisplayInfoMsgBox(Msg.SheetsPrinted, MessageIcons.Value);
			return true;
		}

		private string PromptForFolder(ValidatableForm validatableForm, string defaultFolder)
		{
			string text = "";
			// Input that trims to empty shows a message and asks again, while a cancelled box
			// returns null at once.
			while (string.IsNullOrEmpty(text))
			{
				XtraInputBoxArgs xtraInputBoxArgs = Extensions.CreateXtraStdInputBoxArgs(validatableForm, Msg.Folder.XLang(), LangUtil.GetID(), defaultFolder);
				ComboBoxEdit val = new ComboBoxEdit();
				ComboBoxItemCollection items = val.Properties.Items;
				ViewSheetSet[] availableSets = AvailableSets;
				object[] items2 = availableSets.Select((ViewSheetSet s) => s.Name).ToArray();
				items.AddRange(items2);
				val.Properties.TextEditStyle = TextEditStyles.Standard;
				xtraInputBoxArgs.Editor = val;
				xtraInputBoxArgs.Showing += delegate(object _, XtraMessageShowingArgs e)
				{
					((XtraForm)e.Form).Focus();
				};
				text = XtraInputBox.Show(xtraInputBoxArgs) as string;
				if (text == null)
				{
					return null;
				}
				text = text.Trim();
				if (string.IsNullOrEmpty(text))
				{
					MessageDialog.DisplaySimpleMsgBox(Msg.InputEmpty, MessageIcons.Value);
				}
			}
			// A trailing backslash is added if missing, so "C:\Out" becomes "C:\Out\".
			if (!text.EndsWith(FsConstants.BackSlash))
			{
				text = string.Concat(text, FsConstants.BackSlash);
			}
			return text;
		}
	}
}
