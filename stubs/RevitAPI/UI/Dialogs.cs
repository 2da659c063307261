// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
	public enum TaskDialogResult
	{
		None = 0,
		Ok = 1,
		Cancel = 2,
		Retry = 4,
		Yes = 6,
		No = 7,
		Close = 8,
		CommandLink1 = 1001,
		CommandLink2 = 1002,
		CommandLink3 = 1003,
		CommandLink4 = 1004
	}

	[Flags]
	public enum TaskDialogCommonButtons
	{
		None = 0,
		Ok = 1,
		Yes = 2,
		No = 4,
		Cancel = 8,
		Retry = 16,
		Close = 32
	}

	/// <summary>A message box: it writes its text to the console and answers from the host's queue, else with its default button.</summary>
	public class TaskDialog
	{
		/// <summary>The answers the host gives to the dialogs in turn, as a user would.</summary>
		public static readonly Queue<TaskDialogResult> Answers = new Queue<TaskDialogResult>();

		public TaskDialog(string title)
		{
			Title = title;
		}

		public string Title { get; }
		public string MainInstruction { get; set; }
		public string MainContent { get; set; }
		public string ExpandedContent { get; set; }
		public string FooterText { get; set; }
		public TaskDialogCommonButtons CommonButtons { get; set; }
		public TaskDialogResult DefaultButton { get; set; }
		public bool AllowCancellation { get; set; } = true;
		public bool TitleAutoPrefix { get; set; } = true;

		public static TaskDialogResult Show(string title, string mainInstruction) =>
			new TaskDialog(title) { MainInstruction = mainInstruction, CommonButtons = TaskDialogCommonButtons.Close }.Show();

		public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons) =>
			new TaskDialog(title) { MainInstruction = mainInstruction, CommonButtons = buttons }.Show();

		public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons, TaskDialogResult defaultButton) =>
			new TaskDialog(title) { MainInstruction = mainInstruction, CommonButtons = buttons, DefaultButton = defaultButton }.Show();

		public TaskDialogResult Show()
		{
			Console.WriteLine("[TaskDialog] " + Title);
			foreach (var text in new[] { MainInstruction, MainContent, ExpandedContent, FooterText })
				if (!string.IsNullOrEmpty(text))
					Console.WriteLine("  " + text);
			if (Answers.Count > 0)
				return Answers.Dequeue();
			if (DefaultButton != TaskDialogResult.None)
				return DefaultButton;
			foreach (var (button, result) in new[]
			{
				(TaskDialogCommonButtons.Ok, TaskDialogResult.Ok), (TaskDialogCommonButtons.Yes, TaskDialogResult.Yes),
				(TaskDialogCommonButtons.No, TaskDialogResult.No), (TaskDialogCommonButtons.Retry, TaskDialogResult.Retry),
				(TaskDialogCommonButtons.Cancel, TaskDialogResult.Cancel)
			})
				if ((CommonButtons & button) != 0)
					return result;
			return TaskDialogResult.Close;
		}
	}
}
