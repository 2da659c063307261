// Stand-in for Revit's part (host example): builds a model from a model file and compares snapshots of it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Newtonsoft.Json.Linq;

namespace RevitHost
{
	/// <summary>
	/// A model file (JSON): "levels" [{name, elevation}], "elements" [{category, family, type, level (index),
	/// point [x,y,z] or curve [[x,y,z],[x,y,z]], parameters [{name, storage, value}], connectors [{origin,
	/// direction, domain}]}], "selection" [element indices] and "picks" [{element: i} | {id: n} |
	/// {elements: [i, …]} | {point: [x,y,z]}], and "dialogs" ["OK" | "Cancel" | …]: the user's answers to the
	/// dialogs the command opens, in order; "workshared": true makes a workshared model. Lengths are in feet, as Revit keeps them. A curve element
	/// (conduit, cable tray, pipe, duct) gets its two end connectors from its curve; the connectors listed
	/// for it name those ends. Connectors of different elements at one point are joined.
	/// </summary>
	internal sealed class HostModel
	{
		private readonly List<Level> levels = new List<Level>();

		private HostModel(Document document)
		{
			Document = document;
		}

		internal Document Document { get; }
		internal View View { get; private set; }
		internal List<Element> Elements { get; } = new List<Element>();
		internal List<ElementId> Selected { get; } = new List<ElementId>();
		internal List<object> Picks { get; } = new List<object>();
		internal Queue<System.Windows.Forms.DialogResult> Dialogs { get; } = new Queue<System.Windows.Forms.DialogResult>();

		internal static HostModel Load(string path)
		{
			var json = JObject.Parse(File.ReadAllText(path));
			var document = new Document { Title = Path.GetFileNameWithoutExtension(path), PathName = Path.ChangeExtension(path, ".rvt"), IsWorkshared = (bool?)json["workshared"] ?? false };
			var model = new HostModel(document);

			foreach (var token in json["levels"] ?? new JArray())
			{
				var level = Level.Create(document, (double?)token["elevation"] ?? 0);
				level.Name = (string)token["name"] ?? "Level " + (model.levels.Count + 1);
				model.levels.Add(level);
			}
			if (model.levels.Count > 0)
				model.View = ViewPlan.Create(document, ElementId.InvalidElementId, model.levels[0].Id);
			else
				model.View = View3D.CreateIsometric(document, ElementId.InvalidElementId);

			foreach (var token in json["elements"] ?? new JArray())
				model.Elements.Add(model.AddElement(token));
			model.JoinConnectors();

			foreach (var token in json["selection"] ?? new JArray())
				model.Selected.Add(model.Elements[(int)token].Id);
			foreach (var token in json["picks"] ?? new JArray())
				model.Picks.Add(model.Pick(token));
			foreach (var token in json["dialogs"] ?? new JArray())
				model.Dialogs.Enqueue((System.Windows.Forms.DialogResult)Enum.Parse(typeof(System.Windows.Forms.DialogResult), (string)token));
			return model;
		}

		private Element AddElement(JToken token)
		{
			var categoryName = (string)token["category"];
			var category = (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), categoryName.StartsWith("OST_", StringComparison.Ordinal) ? categoryName : "OST_" + categoryName);
			var level = levels.Count == 0 ? null : levels[(int?)token["level"] ?? 0];
			var levelId = level?.Id ?? ElementId.InvalidElementId;
			var type = FindOrAddType(category, (string)token["family"] ?? string.Empty, (string)token["type"] ?? string.Empty);

			Element element;
			var connectors = token["connectors"] ?? new JArray();
			if (token["curve"] is JArray curve)
			{
				XYZ start = Point(curve[0]), end = Point(curve[1]);
				switch (category)
				{
					case BuiltInCategory.OST_Conduit:
						element = Conduit.Create(Document, type.Id, start, end, levelId);
						break;
					case BuiltInCategory.OST_CableTray:
						element = CableTray.Create(Document, type.Id, start, end, levelId);
						break;
					case BuiltInCategory.OST_PipeCurves:
						element = Pipe.Create(Document, ElementId.InvalidElementId, type.Id, levelId, start, end);
						break;
					case BuiltInCategory.OST_DuctCurves:
						element = Duct.Create(Document, ElementId.InvalidElementId, type.Id, levelId, start, end);
						break;
					default:
						throw new NotSupportedException("A curve element of category " + category + " is not supported; use a point.");
				}
				var ends = ((MEPCurve)element).ConnectorManager.Connectors.Cast<Connector>().ToList();
				foreach (var connector in connectors)
				{
					var origin = Point(connector["origin"]);
					if (!ends.Any(c => c.Origin.IsAlmostEqualTo(origin)))
						Console.WriteLine($"  note: connector at {Text(origin)} is not an end of {category} {Text(start)}-{Text(end)}");
				}
			}
			else
			{
				var instance = FamilyInstance.Place(Document, (FamilySymbol)type, token["point"] != null ? Point(token["point"]) : XYZ.Zero, XYZ.BasisX, null, levelId);
				foreach (var connector in connectors)
				{
					var domain = (Domain)Enum.Parse(typeof(Domain), (string)connector["domain"] ?? nameof(Domain.DomainUndefined));
					instance.Connectors.Add(domain, Point(connector["origin"]), connector["direction"] != null ? Point(connector["direction"]) : XYZ.BasisZ);
				}
				element = instance;
			}

			foreach (var parameter in token["parameters"] ?? new JArray())
			{
				var name = (string)parameter["name"];
				var storageType = (StorageType)Enum.Parse(typeof(StorageType), (string)parameter["storage"]);
				var value = Value(storageType, parameter["value"]);
				if (Enum.TryParse(name, out BuiltInParameter builtIn) && builtIn != BuiltInParameter.INVALID)
					element.AddParameter(builtIn, storageType, value);
				else
					element.AddParameter(name, storageType, value);
			}
			return element;
		}

		/// <summary>The element type of a category, family and type name, added when the model has none yet.</summary>
		private ElementType FindOrAddType(BuiltInCategory category, string familyName, string typeName)
		{
			var categoryItem = Document.Settings.Categories.get_Item(category);
			var existing = Document.Elements.OfType<ElementType>().FirstOrDefault(t => t.Category == categoryItem && t.FamilyName == familyName && t.Name == typeName);
			if (existing != null)
				return existing;
			ElementType type;
			switch (category)
			{
				case BuiltInCategory.OST_Conduit:
					type = new ConduitType();
					break;
				case BuiltInCategory.OST_CableTray:
					type = new CableTrayType();
					break;
				case BuiltInCategory.OST_DuctCurves:
					type = new DuctType();
					break;
				case BuiltInCategory.OST_PipeCurves:
					type = new MEPCurveType();
					break;
				default:
					var family = Document.AddElement(new Family { Name = familyName, FamilyCategory = categoryItem });
					var symbol = new FamilySymbol { Family = family };
					type = symbol;
					break;
			}
			type.Name = typeName;
			type.FamilyName = familyName;
			type.Category = categoryItem;
			Document.AddElement(type);
			if (type is FamilySymbol added)
				added.Family.SymbolIds.Add(added.Id);
			return type;
		}

		/// <summary>Joins the connectors of different elements that sit at one point.</summary>
		private void JoinConnectors()
		{
			var all = Elements.SelectMany(e => e.GetConnectorManager()?.Items ?? new List<Connector>()).ToList();
			for (var i = 0; i < all.Count; i++)
				for (var j = i + 1; j < all.Count; j++)
					if (all[i].Owner != all[j].Owner && all[i].Origin.IsAlmostEqualTo(all[j].Origin))
						all[i].ConnectTo(all[j]);
		}

		private object Pick(JToken token)
		{
			if (token["point"] != null)
				return Point(token["point"]);
			if (token["elements"] is JArray elements)
				return elements.Select(i => Elements[(int)i].Id).ToList();
			return Reference(token);
		}

		/// <summary>An element named by {element: index in the file}, {level: index} or {id: number}.</summary>
		private ElementId Reference(JToken token)
		{
			if (token.Type == JTokenType.Integer)
				return new ElementId((long)token);
			if (token["element"] != null)
				return Elements[(int)token["element"]].Id;
			if (token["level"] != null)
				return levels[(int)token["level"]].Id;
			return new ElementId((long)token["id"]);
		}

		private object Value(StorageType storageType, JToken token)
		{
			if (token == null || token.Type == JTokenType.Null)
				return null;
			switch (storageType)
			{
				case StorageType.Double:
					return (double)token;
				case StorageType.Integer:
					return (int)token;
				case StorageType.ElementId:
					return Reference(token);
				default:
					return (string)token;
			}
		}

		private static XYZ Point(JToken token) => new XYZ((double)token[0], (double)token[1], (double)token[2]);

		private static string Text(XYZ point) => string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", point.X, point.Y, point.Z);

		private static string Text(double value) => value.ToString("0.######", CultureInfo.InvariantCulture);

		/// <summary>What the model holds: per element id its class, name, category, type, level, location, parameters, connectors and entities.</summary>
		internal static Dictionary<long, SortedDictionary<string, string>> Snapshot(Document document)
		{
			var snapshot = new Dictionary<long, SortedDictionary<string, string>>();
			foreach (var element in document.Elements)
			{
				var state = new SortedDictionary<string, string>(StringComparer.Ordinal)
				{
					["class"] = element.GetType().Name,
					["name"] = element.Name,
					["category"] = element.Category?.Name ?? string.Empty,
					["type"] = element.GetTypeId().ToString(),
					["level"] = element.LevelId.ToString()
				};
				if (element.Location is LocationPoint point)
					state["location"] = "point " + Text(point.Point) + " rotation " + Text(point.Rotation);
				else if (element.Location is LocationCurve curve && curve.Curve != null)
					state["location"] = "curve " + Text(curve.Curve.GetEndPoint(0)) + " - " + Text(curve.Curve.GetEndPoint(1));
				foreach (var parameter in element.ParameterList)
					state["parameter " + parameter.Definition.Name] = ParameterText(parameter);
				foreach (var connector in element.GetConnectorManager()?.Items ?? new List<Connector>())
					state["connector " + connector.Id] = Text(connector.Origin) + " " + connector.Domain + " joined to [" +
						string.Join(", ", connector.AllRefs.Cast<Connector>().Select(c => c.Owner.Id + ":" + c.Id)) + "]";
				foreach (var entity in element.Entities)
					state["entity " + entity.Key] = "present";
				snapshot[element.Id.Value] = state;
			}
			return snapshot;
		}

		private static string ParameterText(Parameter parameter)
		{
			if (!parameter.HasValue)
				return "(no value)";
			switch (parameter.StorageType)
			{
				case StorageType.Double:
					return Text(parameter.AsDouble());
				case StorageType.Integer:
					return parameter.AsInteger().ToString(CultureInfo.InvariantCulture);
				case StorageType.ElementId:
					return "id " + parameter.AsElementId();
				default:
					return "\"" + parameter.AsString() + "\"";
			}
		}

		/// <summary>Prints the elements added, changed and deleted between two snapshots and gives back their ids.</summary>
		internal static (List<ElementId> Added, List<ElementId> Modified, List<ElementId> Deleted) PrintChanges(Dictionary<long, SortedDictionary<string, string>> before, Dictionary<long, SortedDictionary<string, string>> after)
		{
			var added = after.Keys.Where(id => !before.ContainsKey(id)).OrderBy(id => id).ToList();
			var deleted = before.Keys.Where(id => !after.ContainsKey(id)).OrderBy(id => id).ToList();
			var modified = new List<long>();
			foreach (var id in added)
			{
				Console.WriteLine($"  added {id}:");
				foreach (var field in after[id])
					Console.WriteLine($"    {field.Key}: {field.Value}");
			}
			foreach (var id in after.Keys.Where(before.ContainsKey).OrderBy(id => id))
			{
				var old = before[id];
				var now = after[id];
				var fields = old.Keys.Union(now.Keys).Where(k => !old.TryGetValue(k, out var a) || !now.TryGetValue(k, out var b) || a != b).ToList();
				if (fields.Count == 0)
					continue;
				modified.Add(id);
				Console.WriteLine($"  changed {id} ({now["class"]} \"{now["name"]}\"):");
				foreach (var field in fields)
					Console.WriteLine($"    {field}: {(old.TryGetValue(field, out var a) ? a : "(none)")} -> {(now.TryGetValue(field, out var b) ? b : "(none)")}");
			}
			foreach (var id in deleted)
				Console.WriteLine($"  deleted {id} ({before[id]["class"]} \"{before[id]["name"]}\")");
			if (added.Count + modified.Count + deleted.Count == 0)
				Console.WriteLine("  none");
			return (added.Select(i => new ElementId(i)).ToList(), modified.Select(i => new ElementId(i)).ToList(), deleted.Select(i => new ElementId(i)).ToList());
		}
	}
}
