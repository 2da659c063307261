// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public enum ChangePriority
	{
		Annotations = 0,
		Views = 1,
		FloorsRoofsStructuralWalls = 2,
		GridsLevelsReferencePlanes = 3,
		MEPAccessoriesFittingsSegmentsWires = 4,
		MEPCalculations = 5,
		MEPFixtures = 6,
		MEPSystems = 7,
		RoomsSpacesZones = 8,
		Rebar = 9,
		Structure = 10,
		DoorsOpeningsWindows = 11
	}

	public class AddInId
	{
		public AddInId(Guid value)
		{
			Value = value;
		}

		public Guid Value { get; }
		public Guid GetGUID() => Value;
	}

	public class UpdaterId
	{
		public UpdaterId(AddInId addInId, Guid updaterGuid)
		{
			AddInId = addInId;
			Guid = updaterGuid;
		}

		internal AddInId AddInId { get; }
		internal Guid Guid { get; }
		public Guid GetGUID() => Guid;
		public AddInId GetAddInId() => AddInId;
		public override bool Equals(object obj) => obj is UpdaterId other && other.Guid == Guid;
		public override int GetHashCode() => Guid.GetHashCode();
	}

	public interface IUpdater
	{
		void Execute(UpdaterData data);
		string GetAdditionalInformation();
		ChangePriority GetChangePriority();
		UpdaterId GetUpdaterId();
		string GetUpdaterName();
	}

	/// <summary>What changed in one transaction, as an updater sees it.</summary>
	public class ChangeType
	{
		internal ChangeType(string kind, ElementId parameterId = null)
		{
			Kind = kind;
			ParameterId = parameterId;
		}

		internal string Kind { get; }
		internal ElementId ParameterId { get; }
		public static ChangeType ConcatenateChangeTypes(ChangeType changeType1, ChangeType changeType2) => new ChangeType(changeType1.Kind + "|" + changeType2.Kind);
	}


	public partial class Element
	{
		public static ChangeType GetChangeTypeAny() => new ChangeType("any");
		public static ChangeType GetChangeTypeElementAddition() => new ChangeType("add");
		public static ChangeType GetChangeTypeElementDeletion() => new ChangeType("delete");
		public static ChangeType GetChangeTypeGeometry() => new ChangeType("geometry");
		public static ChangeType GetChangeTypeParameter(ElementId parameterId) => new ChangeType("parameter", parameterId);
		public static ChangeType GetChangeTypeParameter(Parameter parameter) => new ChangeType("parameter", parameter.Id);
	}

	public class UpdaterData
	{
		private readonly ICollection<ElementId> added;
		private readonly ICollection<ElementId> modified;
		private readonly ICollection<ElementId> deleted;

		/// <summary>The changes that a host hands to an updater.</summary>
		internal UpdaterData(Document document, ICollection<ElementId> added, ICollection<ElementId> modified, ICollection<ElementId> deleted)
		{
			this.document = document;
			this.added = added;
			this.modified = modified;
			this.deleted = deleted;
		}

		private readonly Document document;
		public Document GetDocument() => document;
		public ICollection<ElementId> GetAddedElementIds() => added.ToList();
		public ICollection<ElementId> GetModifiedElementIds() => modified.ToList();
		public ICollection<ElementId> GetDeletedElementIds() => deleted.ToList();
		public bool IsChangeTriggered(ElementId id, ChangeType type) => added.Contains(id) || modified.Contains(id);
	}

	/// <summary>The updaters registered in the session with their triggers.</summary>
	public class UpdaterInfo
	{
		internal UpdaterInfo(string updaterName, string additionalInformation)
		{
			UpdaterName = updaterName;
			AdditionalInformation = additionalInformation;
		}

		public string UpdaterName { get; }

		public string AdditionalInformation { get; }
	}

	public static class UpdaterRegistry
	{
		internal class Registration
		{
			internal IUpdater Updater;
			internal bool Enabled = true;
			internal readonly List<(ElementFilter Filter, ChangeType Change)> Triggers = new List<(ElementFilter, ChangeType)>();
		}

		internal static readonly List<Registration> Registrations = new List<Registration>();

		private static Registration Find(UpdaterId id) => Registrations.FirstOrDefault(r => r.Updater.GetUpdaterId().Equals(id));

		public static void RegisterUpdater(IUpdater updater) => RegisterUpdater(updater, false);

		public static void RegisterUpdater(IUpdater updater, bool isOptional)
		{
			if (Find(updater.GetUpdaterId()) != null)
				throw new Exceptions.InvalidOperationException("The updater is registered already.");
			Registrations.Add(new Registration { Updater = updater });
		}

		public static void RegisterUpdater(IUpdater updater, Document document, bool isOptional) => RegisterUpdater(updater, isOptional);

		public static void UnregisterUpdater(UpdaterId id) => Registrations.Remove(Find(id));

		public static void UnregisterUpdater(UpdaterId id, Document document) => UnregisterUpdater(id);

		public static bool IsUpdaterRegistered(UpdaterId id) => Find(id) != null;

		public static IList<UpdaterInfo> GetRegisteredUpdaterInfos() => Registrations.Select(r => new UpdaterInfo(r.Updater.GetUpdaterName(), r.Updater.GetAdditionalInformation())).ToList();

		public static bool IsUpdaterRegistered(UpdaterId id, Document document) => IsUpdaterRegistered(id);

		public static bool IsUpdaterEnabled(UpdaterId id) => Find(id)?.Enabled ?? false;

		public static void EnableUpdater(UpdaterId id) => Find(id).Enabled = true;

		public static void DisableUpdater(UpdaterId id) => Find(id).Enabled = false;

		public static void AddTrigger(UpdaterId id, ElementFilter filter, ChangeType change) => Find(id).Triggers.Add((filter, change));

		public static void AddTrigger(UpdaterId id, Document document, ElementFilter filter, ChangeType change) => AddTrigger(id, filter, change);

		public static void AddTrigger(UpdaterId id, Document document, ICollection<ElementId> elements, ChangeType change) =>
			AddTrigger(id, new ElementIdSetFilter(elements), change);

		public static void RemoveAllTriggers(UpdaterId id) => Find(id)?.Triggers.Clear();

		public static void SetIsUpdaterOptional(UpdaterId id, bool isOptional) { }
	}
}
