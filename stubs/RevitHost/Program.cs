// Stand-in for Revit's part (host example): loads the add-in, starts its applications, prints the ribbon, presses one button on a model file, shuts down.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;

namespace RevitHost
{
	/// <summary>
	/// Usage: RevitHost.exe alleBex.dll [model.json CommandClass]. Starts the add-in's applications as Revit
	/// does for its manifest, prints the ribbon, updaters and event handlers they registered, optionally
	/// runs one command on the model file, then shuts the applications down.
	/// </summary>
	internal static class HostProgram
	{
		private static readonly string[] ApplicationClasses =
		{
			"alleBex.Electrical.Revit.Application",
			"alleBex.ParameterSyncStartup",
			"alleBex.FamilyLoaderApp"
		};

		private static int Main(string[] args)
		{
			if (args.Length != 1 && args.Length != 3)
			{
				Console.WriteLine("Usage: RevitHost.exe <alleBex.dll> [<model.json> <CommandClass>]");
				return 2;
			}

			var addinPath = Path.GetFullPath(args[0]);
			var addinDirectory = Path.GetDirectoryName(addinPath);
			AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
			{
				var name = new AssemblyName(e.Name).Name;
				var loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
				if (loaded != null)
					return loaded;
				var file = Path.Combine(addinDirectory, name + ".dll");
				return File.Exists(file) ? Assembly.LoadFrom(file) : null;
			};
			var addin = Assembly.LoadFrom(addinPath);
			Console.WriteLine("Add-in: " + addin.Location);

			// Revit's session with its own Modify tab, where add-ins may move panels.
			var session = new Autodesk.Revit.ApplicationServices.Application();
			var uiApplication = new UIApplication(session) { ActiveAddInId = new AddInId(Guid.NewGuid()) };
			Autodesk.Windows.ComponentManager.Ribbon.Tabs.Add(new Autodesk.Windows.RibbonTab { Id = "Modify", Title = "Modify" });
			var controlled = new UIControlledApplication(uiApplication);

			var applications = new List<IExternalApplication>();
			Console.WriteLine();
			Console.WriteLine("== Start-up");
			foreach (var className in ApplicationClasses)
			{
				try
				{
					var type = addin.GetType(className, true);
					var application = (IExternalApplication)Activator.CreateInstance(type, true);
					var result = application.OnStartup(controlled);
					Console.WriteLine($"{className}.OnStartup: {result}");
					if (result != Result.Failed)
						applications.Add(application);
				}
				catch (Exception exception)
				{
					PrintException(className + ".OnStartup", exception);
				}
			}
			Raise("ApplicationInitialized", session.RaiseApplicationInitialized);

			PrintRibbon(uiApplication);
			PrintUpdaters();
			PrintEventHandlers(session, uiApplication);

			if (args.Length == 3)
				PressButton(addin, session, uiApplication, Path.GetFullPath(args[1]), args[2]);

			Console.WriteLine();
			Console.WriteLine("== Shut-down (the applications that started)");
			foreach (var application in applications)
			{
				try
				{
					Console.WriteLine($"{application.GetType().FullName}.OnShutdown: {application.OnShutdown(controlled)}");
				}
				catch (Exception exception)
				{
					PrintException(application.GetType().FullName + ".OnShutdown", exception);
				}
			}
			return 0;
		}

		private static void PrintRibbon(UIApplication uiApplication)
		{
			Console.WriteLine();
			Console.WriteLine("== Ribbon");
			var panels = 0;
			var buttons = 0;
			var shown = new HashSet<RibbonPanel>();
			foreach (var tab in Autodesk.Windows.ComponentManager.Ribbon.Tabs)
			{
				Console.WriteLine($"Tab \"{tab.Title}\"");
				foreach (var windowsPanel in tab.Panels)
				{
					var panel = uiApplication.Panels.FirstOrDefault(p => p.WindowsPanel == windowsPanel);
					if (panel == null)
					{
						Console.WriteLine($"  Panel \"{windowsPanel.Source.Title}\" (not made through the Revit UI API)");
						continue;
					}
					shown.Add(panel);
					panels++;
					buttons += PrintPanel(panel);
				}
			}
			foreach (var panel in uiApplication.Panels.Where(p => !shown.Contains(p)))
			{
				Console.WriteLine("Not on a tab:");
				panels++;
				buttons += PrintPanel(panel);
			}
			foreach (var pane in uiApplication.DockablePanes)
				Console.WriteLine($"Dockable pane \"{pane.Title}\": {pane.Provider?.GetType().FullName}");
			Console.WriteLine($"{panels} panels, {buttons} command buttons");
		}

		/// <summary>Prints a panel's items in order, stacked ones under their stack; gives back the number of command buttons.</summary>
		private static int PrintPanel(RibbonPanel panel)
		{
			Console.WriteLine($"  Panel \"{panel.Title}\" (name \"{panel.Name}\"){(panel.Visible ? "" : " hidden")}{(panel.Enabled ? "" : " disabled")}");
			var buttons = 0;
			foreach (var item in panel.Items)
			{
				var stack = panel.Stacks.FirstOrDefault(s => s.Contains(item));
				if (stack == null)
					buttons += PrintItem(item, "    ");
				else if (stack[0] == item)
				{
					Console.WriteLine($"    Stack of {stack.Count}:");
					foreach (var stacked in stack)
						buttons += PrintItem(stacked, "      ");
				}
			}
			return buttons;
		}

		private static int PrintItem(RibbonItem item, string indent)
		{
			var state = (item.Visible ? "" : " hidden") + (item.Enabled ? "" : " disabled");
			switch (item)
			{
				case PushButton push:
					Console.WriteLine($"{indent}PushButton \"{push.ItemText}\" (name \"{push.Name}\") -> {push.ClassName}{state}");
					return 1;
				case PulldownButton pulldown:
					Console.WriteLine($"{indent}{item.ItemType} \"{pulldown.ItemText}\" (name \"{pulldown.Name}\"){state}");
					var count = 0;
					foreach (var sub in pulldown.Items)
						count += PrintItem(sub, indent + "  ");
					return count;
				default:
					Console.WriteLine($"{indent}{item.ItemType} \"{item.ItemText}\" (name \"{item.Name}\"){state}");
					return 0;
			}
		}

		private static void PrintUpdaters()
		{
			Console.WriteLine();
			Console.WriteLine("== Updaters");
			foreach (var registration in UpdaterRegistry.Registrations)
			{
				var updater = registration.Updater;
				Console.WriteLine($"{updater.GetType().FullName} \"{Safe(updater.GetUpdaterName)}\" {updater.GetUpdaterId().GetGUID()}{(registration.Enabled ? "" : " disabled")}");
				foreach (var (filter, change) in registration.Triggers)
					Console.WriteLine($"  trigger: {change.Kind}{(change.ParameterId != null ? " " + change.ParameterId : "")} on {filter?.GetType().Name ?? "any element"}");
			}
			Console.WriteLine($"{UpdaterRegistry.Registrations.Count} updaters");
		}

		/// <summary>Lists the handlers added to the session's events, read from the events' delegates.</summary>
		private static void PrintEventHandlers(Autodesk.Revit.ApplicationServices.Application session, UIApplication uiApplication)
		{
			Console.WriteLine();
			Console.WriteLine("== Event handlers");
			foreach (var source in new object[] { session, uiApplication })
			{
				foreach (var field in source.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
				{
					var handlers = (field.GetValue(source) as Delegate)?.GetInvocationList() ?? new Delegate[0];
					foreach (var handler in handlers)
						Console.WriteLine($"{field.Name}: {HandlerName(handler.Method)}");
				}
			}
		}

		private static string HandlerName(MethodInfo method)
		{
			var type = method.DeclaringType;
			while (type.DeclaringType != null && type.IsDefined(typeof(CompilerGeneratedAttribute), false))
				type = type.DeclaringType;
			return type.FullName + "." + method.Name;
		}

		/// <summary>Builds the model, opens it, presses the button of the command class and prints what changed.</summary>
		private static void PressButton(Assembly addin, Autodesk.Revit.ApplicationServices.Application session, UIApplication uiApplication, string modelPath, string commandClass)
		{
			Console.WriteLine();
			Console.WriteLine("== Model " + modelPath);
			HostModel model;
			try
			{
				model = HostModel.Load(modelPath);
			}
			catch (Exception exception)
			{
				PrintException("Model", exception);
				return;
			}
			var document = model.Document;
			for (var i = 0; i < model.Elements.Count; i++)
				Console.WriteLine($"  element {i}: id {model.Elements[i].Id} {model.Elements[i].GetType().Name} of type {model.Elements[i].GetTypeId()}");

			var uiDocument = uiApplication.Open(document);
			Raise("DocumentOpened", () => session.RaiseDocumentOpened(document));
			Raise("ViewActivated", () => uiApplication.ActivateView(model.View));
			Raise("Idling", uiApplication.RaiseIdling);
			uiDocument.Selection.SetElementIds(model.Selected);
			Autodesk.Revit.UI.Selection.Selection.Picks.Clear();
			foreach (var pick in model.Picks)
				Autodesk.Revit.UI.Selection.Selection.Picks.Enqueue(pick);

			Console.WriteLine();
			Console.WriteLine("== Command " + commandClass);
			var button = uiApplication.Panels.SelectMany(p => p.Items).SelectMany(i => i is PulldownButton pulldown ? pulldown.Items : new List<RibbonItem> { i })
				.OfType<PushButton>().FirstOrDefault(b => b.ClassName == commandClass || b.ClassName != null && b.ClassName.EndsWith("." + commandClass, StringComparison.Ordinal));
			var className = button?.ClassName ?? commandClass;
			var type = addin.GetType(className) ?? addin.GetTypes().FirstOrDefault(t => t.Name == commandClass && typeof(IExternalCommand).IsAssignableFrom(t));
			Console.WriteLine(button != null ? $"Button \"{button.ItemText}\" runs {className}" : "No button on the ribbon runs " + commandClass);
			if (type == null)
			{
				Console.WriteLine("The add-in has no command class " + className);
				return;
			}

			var before = HostModel.Snapshot(document);
			var message = string.Empty;
			// The user answers each dialog the command opens with the model file's next answer; with none left, Cancel (Esc).
			using (var user = new System.Windows.Forms.Timer { Interval = 200 })
			{
				user.Tick += (sender, e) =>
				{
					foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList())
					{
						var answer = model.Dialogs.Count > 0 ? model.Dialogs.Dequeue() : System.Windows.Forms.DialogResult.Cancel;
						Console.WriteLine($"Dialog {form.GetType().Name} \"{form.Text}\": {answer}");
						form.DialogResult = answer;
					}
				};
				user.Start();
				try
				{
					var command = (IExternalCommand)Activator.CreateInstance(type, true);
					var result = command.Execute(new ExternalCommandData(uiApplication), ref message, new ElementSet());
					Console.WriteLine("Result: " + result);
				}
				catch (Exception exception)
				{
					PrintException(type.FullName + ".Execute", exception);
					Console.WriteLine("Result: " + Result.Failed);
				}
			}
			Console.WriteLine($"Message: \"{message}\"");
			Console.WriteLine($"Picks left: {Autodesk.Revit.UI.Selection.Selection.Picks.Count}");

			var after = HostModel.Snapshot(document);
			Console.WriteLine("Changes:");
			var (added, modified, deleted) = HostModel.PrintChanges(before, after);
			if (added.Count + modified.Count + deleted.Count == 0)
				return;

			RunUpdaters(document, added, modified, deleted, after);
			Raise("DocumentChanged", () => session.RaiseDocumentChanged(new DocumentChangedEventArgs(document, added, modified, deleted, new List<string>())));
		}

		/// <summary>Runs the enabled updaters whose triggers the command's changes meet, as Revit does when a transaction commits.</summary>
		private static void RunUpdaters(Document document, ICollection<ElementId> added, ICollection<ElementId> modified, ICollection<ElementId> deleted, Dictionary<long, SortedDictionary<string, string>> before)
		{
			foreach (var registration in UpdaterRegistry.Registrations.Where(r => r.Enabled).ToList())
			{
				bool Triggered(ElementId id, params string[] kinds) => registration.Triggers.Any(t =>
					t.Change.Kind.Split('|').Any(k => k == "any" || kinds.Contains(k)) && (t.Filter == null || document.GetElement(id) is Element e && t.Filter.PassesFilter(e)));
				var addedIds = added.Where(id => Triggered(id, "add")).ToList();
				var modifiedIds = modified.Where(id => Triggered(id, "geometry", "parameter")).ToList();
				var deletedIds = deleted.Where(id => registration.Triggers.Any(t => t.Change.Kind.Split('|').Contains("delete"))).ToList();
				if (addedIds.Count + modifiedIds.Count + deletedIds.Count == 0)
					continue;
				Console.WriteLine($"Updater {registration.Updater.GetType().FullName}: {addedIds.Count} added, {modifiedIds.Count} modified, {deletedIds.Count} deleted");
				using (var transaction = new Transaction(document, "Updaters"))
				{
					transaction.Start();
					try
					{
						registration.Updater.Execute(new UpdaterData(document, addedIds, modifiedIds, deletedIds));
						transaction.Commit();
					}
					catch (Exception exception)
					{
						PrintException(registration.Updater.GetType().FullName + ".Execute", exception);
						transaction.RollBack();
					}
				}
				var after = HostModel.Snapshot(document);
				HostModel.PrintChanges(before, after);
				before = after;
			}
		}

		private static void Raise(string name, Action raise)
		{
			try
			{
				raise();
			}
			catch (Exception exception)
			{
				PrintException(name, exception);
			}
		}

		private static string Safe(Func<string> read)
		{
			try
			{
				return read();
			}
			catch (Exception exception)
			{
				return "(" + exception.GetType().Name + ")";
			}
		}

		/// <summary>Prints an exception with its inner ones and the first frames where the innermost was thrown.</summary>
		internal static void PrintException(string where, Exception exception)
		{
			Console.WriteLine($"{where} threw:");
			var innermost = exception;
			for (var e = exception; e != null; e = e.InnerException)
			{
				Console.WriteLine($"  {e.GetType().FullName}: {e.Message}");
				innermost = e;
			}
			foreach (var line in (innermost.StackTrace ?? string.Empty).Split('\n').Take(6))
				Console.WriteLine("    " + line.Trim());
		}
	}
}
