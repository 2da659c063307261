// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB.Macros
{
	public enum MacroLevel
	{
		Application = 0,
		Document = 1
	}

	/// <summary>The macro modules of the session or of one document.</summary>
	public class MacroManager : IEnumerable<MacroModule>
	{
		private static readonly ConditionalWeakTable<object, MacroManager> managers = new ConditionalWeakTable<object, MacroManager>();
		internal readonly List<MacroModule> Modules = new List<MacroModule>();

		private MacroManager(MacroLevel level)
		{
			Level = level;
		}

		internal MacroLevel Level { get; }

		public static MacroManager GetMacroManager(Document document) => managers.GetValue(document, d => new MacroManager(MacroLevel.Document));

		public static MacroManager GetMacroManager(ApplicationServices.Application application) => managers.GetValue(application, a => new MacroManager(MacroLevel.Application));

		/// <summary>Adds a module, as the host loads one.</summary>
		internal MacroModule AddModule(string name)
		{
			var module = new MacroModule(name, Level);
			Modules.Add(module);
			return module;
		}

		public IEnumerator<MacroModule> GetEnumerator() => Modules.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>A module with its macros.</summary>
	public class MacroModule : IEnumerable<Macro>
	{
		internal readonly List<Macro> Macros = new List<Macro>();
		private readonly MacroLevel level;

		internal MacroModule(string name, MacroLevel level)
		{
			Name = name;
			this.level = level;
		}

		public string Name { get; }

		public MacroLevel GetMacroLevel() => level;

		/// <summary>Adds a macro that runs the given action.</summary>
		internal Macro AddMacro(string name, Action body)
		{
			var macro = new Macro(name, body);
			Macros.Add(macro);
			return macro;
		}

		public IEnumerator<Macro> GetEnumerator() => Macros.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class Macro
	{
		private readonly Action body;

		internal Macro(string name, Action body)
		{
			Name = name;
			this.body = body;
		}

		public string Name { get; }

		public void Execute() => body();
	}
}
