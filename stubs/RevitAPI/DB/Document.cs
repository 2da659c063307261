// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	/// <summary>A model kept in memory: its elements by id, with an undo journal for transactions.</summary>
	public class Document : IDisposable
	{
		private readonly Dictionary<long, Element> elements = new Dictionary<long, Element>();
		private readonly List<Action> journal = new List<Action>();
		private long nextId = 100000;

		internal Document()
		{
			Settings = new Settings(this);
			ParameterBindings = new BindingMap();
			Worksets.Add(new Workset(0, "Workset1", WorksetKind.UserWorkset));
			ProjectInformation = AddElement(new ProjectInfo());
		}

		public string Title { get; set; } = string.Empty;
		public string PathName { get; set; } = string.Empty;
		public bool IsFamilyDocument { get; set; }
		public bool IsWorkshared { get; set; }
		public bool IsLinked { get; set; }
		public bool IsReadOnly { get; set; }
		public bool IsModified { get; internal set; }
		public bool IsModifiable => OpenTransactions > 0;
		public Settings Settings { get; }
		public BindingMap ParameterBindings { get; }
		public ProjectInfo ProjectInformation { get; }
		public View ActiveView { get; set; }
		public Family OwnerFamily { get; internal set; }
		public PrintManager PrintManager => new PrintManager(this);
		public Autodesk.Revit.ApplicationServices.Application Application { get; internal set; }
		private Autodesk.Revit.Creation.Document create;
		public Autodesk.Revit.Creation.Document Create => create ??= new Autodesk.Revit.Creation.Document(this);
		public bool IsValidObject => true;
		public Guid CreationGUID { get; } = Guid.NewGuid();
		internal readonly List<Workset> Worksets = new List<Workset>();
		internal WorksetId ActiveWorksetId = new WorksetId(0);
		internal int OpenTransactions;

		internal IEnumerable<Element> Elements => elements.Values.ToList();

		internal ElementId NextId() => new ElementId(nextId++);

		internal bool Contains(ElementId id) => id != null && elements.ContainsKey(id.Value);

		/// <summary>Adds a new element to the model and gives it its id.</summary>
		internal T AddElement<T>(T element) where T : Element
		{
			element.Document = this;
			if (element.Id == ElementId.InvalidElementId || elements.ContainsKey(element.Id.Value))
				element.Id = NextId();
			else if (element.Id.Value >= nextId)
				nextId = element.Id.Value + 1;
			if (element.Location != null)
				element.Location.Owner = element;
			elements[element.Id.Value] = element;
			IsModified = true;
			if (OpenTransactions > 0)
				journal.Add(() => elements.Remove(element.Id.Value));
			return element;
		}

		/// <summary>Copies an element with its parameters and entities under a new id.</summary>
		internal Element CopyElement(Element source)
		{
			var copy = (Element)Activator.CreateInstance(source.GetType(), true);
			copy.Name = source.Name;
			copy.Category = source.Category;
			copy.LevelId = source.LevelId;
			copy.SetTypeId(source.GetTypeId());
			if (source.Location is LocationPoint point)
				copy.Location = new LocationPoint { Point = point.Point, Rotation = point.Rotation };
			else if (source.Location is LocationCurve curve)
				copy.Location = new LocationCurve { Curve = curve.Curve.Clone() };
			foreach (var parameter in source.ParameterList)
				copy.ParameterList.Add(parameter.CopyTo(copy));
			foreach (var entity in source.Entities)
				copy.Entities[entity.Key] = entity.Value;
			if (source is FamilyInstance instance && copy is FamilyInstance copied)
				instance.CopyConnectorsTo(copied);
			else if (source is MEPCurve mepCurve && copy is MEPCurve copiedCurve)
				mepCurve.CopyConnectorsTo(copiedCurve);
			return AddElement(copy);
		}

		/// <summary>Keeps an undo step while a transaction is open.</summary>
		internal void Record(Action undo)
		{
			IsModified = true;
			if (OpenTransactions > 0)
				journal.Add(undo);
		}

		internal void Record(Element element, string key, object oldValue)
		{
			if (key == "typeId")
				Record(() => element.SetTypeId((ElementId)oldValue));
			else if (key.StartsWith("entity:", StringComparison.Ordinal))
			{
				var guid = new Guid(key.Substring(7));
				Record(() =>
				{
					if (oldValue == null)
						element.Entities.Remove(guid);
					else
						element.Entities[guid] = (ExtensibleStorage.Entity)oldValue;
				});
			}
		}

		internal int JournalMark => journal.Count;

		internal void UndoTo(int mark)
		{
			for (var i = journal.Count - 1; i >= mark; i--)
				journal[i]();
			journal.RemoveRange(mark, journal.Count - mark);
		}

		internal void ForgetTo(int mark)
		{
			if (OpenTransactions == 0)
				journal.Clear();
		}

		public Element GetElement(ElementId id) => id != null && elements.TryGetValue(id.Value, out var element) ? element : null;

		public Element GetElement(string uniqueId) => elements.Values.FirstOrDefault(e => e.UniqueId == uniqueId);

		public Element GetElement(Reference reference) => reference == null ? null : GetElement(reference.ElementId);

		public ICollection<ElementId> Delete(ElementId elementId)
		{
			var deleted = new List<ElementId>();
			var element = GetElement(elementId);
			if (element == null)
				throw new ArgumentException("The element does not exist in the document.", nameof(elementId));
			DeleteWithDependents(element, deleted);
			return deleted;
		}

		public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
		{
			var deleted = new List<ElementId>();
			foreach (var id in elementIds.ToList())
			{
				var element = GetElement(id);
				if (element != null)
					DeleteWithDependents(element, deleted);
			}
			return deleted;
		}

		private void DeleteWithDependents(Element element, List<ElementId> deleted)
		{
			if (!elements.Remove(element.Id.Value))
				return;
			deleted.Add(element.Id);
			var connections = element.DisconnectAll();
			Record(() =>
			{
				elements[element.Id.Value] = element;
				foreach (var (mine, other) in connections)
					mine.ConnectTo(other);
			});
			foreach (var dependent in elements.Values.Where(e => e.Owner(element) || e.GetTypeId() == element.Id || e is FamilyInstance f && f.SuperComponentId == element.Id).ToList())
				DeleteWithDependents(dependent, deleted);
		}

		public void Regenerate() { }

		/// <summary>
		/// Loads a family file: the family takes the file's name and holds one type of that name. A family of
		/// that name already in the document, or a missing file, gives false and no family, as in Revit.
		/// </summary>
		public bool LoadFamily(string filename, IFamilyLoadOptions familyLoadOptions, out Family family)
		{
			var name = System.IO.Path.GetFileNameWithoutExtension(filename);
			family = null;
			if (Elements.OfType<Family>().Any(f => f.Name == name) || !System.IO.File.Exists(filename))
				return false;
			family = AddElement(new Family { Name = name, FilePath = filename });
			var symbol = AddElement(new FamilySymbol { Family = family, Name = name, FamilyName = name });
			family.SymbolIds.Add(symbol.Id);
			return true;
		}

		/// <summary>Opens the family's own document, named by the file the family was loaded from.</summary>
		public Document EditFamily(Family loadedFamily)
		{
			if (!loadedFamily.IsEditable)
				throw new System.ArgumentException("The family is not editable.", nameof(loadedFamily));
			return new Document { PathName = loadedFamily.FilePath ?? string.Empty, Title = loadedFamily.Name, IsFamilyDocument = true };
		}

		public bool LoadFamily(string filename, out Family family) => LoadFamily(filename, null, out family);
		public bool LoadFamily(string filename) => LoadFamily(filename, null, out _);

		public bool Close() => Close(false);

		public bool Close(bool saveModified)
		{
			if (saveModified)
				IsModified = false;
			return true;
		}

		public void Save() => IsModified = false;

		public void SaveAs(string filepath)
		{
			PathName = filepath;
			Title = System.IO.Path.GetFileNameWithoutExtension(filepath);
			IsModified = false;
		}

		public void SaveAs(string filepath, SaveAsOptions options) => SaveAs(filepath);

		public bool Export(string folder, string name, ICollection<ElementId> views, DWGExportOptions options)
		{
			System.IO.Directory.CreateDirectory(folder);
			System.IO.File.WriteAllText(System.IO.Path.Combine(folder, name.EndsWith(".dwg", StringComparison.OrdinalIgnoreCase) ? name : name + ".dwg"), string.Empty);
			return true;
		}

		private Units units = new Units(UnitSystem.Imperial);
		public Units GetUnits() => units;
		public void SetUnits(Units units) => this.units = units;

		public WorksetTable GetWorksetTable() => new WorksetTable(this);

		public ElementId GetWorksetId(ElementId id) => id;

		public void Dispose() { }

		public override bool Equals(object obj) => ReferenceEquals(this, obj);
		public override int GetHashCode() => CreationGUID.GetHashCode();
	}

	public class Settings
	{
		internal Settings(Document document)
		{
			Categories = new Categories(document);
		}

		public Categories Categories { get; }
	}

	public class ProjectInfo : Element
	{
		internal ProjectInfo() { }

		public string Number { get; set; } = string.Empty;
		public string ClientName { get; set; } = string.Empty;
		public string Address { get; set; } = string.Empty;
		public string Status { get; set; } = string.Empty;
		public string BuildingName { get; set; } = string.Empty;
		public string Author { get; set; } = string.Empty;
		public string OrganizationName { get; set; } = string.Empty;
	}

	public class SaveAsOptions
	{
		public bool OverwriteExistingFile { get; set; }
		public bool Compact { get; set; }
		public int MaximumBackups { get; set; }
	}

	public enum DocumentType
	{
	}
}
