// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
	public enum ObjectType
	{
		Nothing = 0,
		Element = 1,
		PointOnElement = 2,
		Edge = 3,
		Face = 4,
		LinkedElement = 5,
		Subelement = 6
	}

	public interface ISelectionFilter
	{
		bool AllowElement(Element elem);
		bool AllowReference(Reference reference, XYZ position);
	}

	/// <summary>
	/// The user's selection in a document. The Pick calls answer from <see cref="Picks"/>, which the host
	/// fills as a user would click (an ElementId, Element, Reference or XYZ each, or a list of them for
	/// one multiple pick); an empty queue is the user pressing Esc.
	/// </summary>
	public class Selection
	{
		public static readonly Queue<object> Picks = new Queue<object>();

		private readonly Document document;
		private List<ElementId> selected = new List<ElementId>();

		internal Selection(Document document)
		{
			this.document = document;
		}

		public ICollection<ElementId> GetElementIds() => selected.ToList();

		public void SetElementIds(ICollection<ElementId> elementIds) => selected = elementIds.ToList();

		private object Next()
		{
			if (Picks.Count == 0)
				throw new Exceptions.OperationCanceledException();
			return Picks.Dequeue();
		}

		private Reference ToReference(object pick)
		{
			switch (pick)
			{
				case Reference reference:
					return reference;
				case Element element:
					return new Reference(element);
				case ElementId id:
					return new Reference(document.GetElement(id) ?? throw new ArgumentException("The picked element is not in the document."));
				default:
					throw new ArgumentException("The pick does not name an element.");
			}
		}

		private bool Allowed(Reference reference, ISelectionFilter filter)
		{
			if (filter == null)
				return true;
			var element = document.GetElement(reference.ElementId);
			return element != null && filter.AllowElement(element) && filter.AllowReference(reference, reference.GlobalPoint);
		}

		private static IEnumerable<object> Items(object pick) => pick is IEnumerable items && !(pick is string) ? items.Cast<object>() : new[] { pick };

		public Reference PickObject(ObjectType objectType) => PickObject(objectType, null, null);

		public Reference PickObject(ObjectType objectType, string statusPrompt) => PickObject(objectType, null, statusPrompt);

		public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter) => PickObject(objectType, selectionFilter, null);

		/// <summary>Takes queued picks until one passes the filter, as clicks on disallowed elements do nothing.</summary>
		public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
		{
			while (true)
			{
				var reference = ToReference(Next());
				if (Allowed(reference, selectionFilter))
					return reference;
			}
		}

		public IList<Reference> PickObjects(ObjectType objectType) => PickObjects(objectType, null, null, null);

		public IList<Reference> PickObjects(ObjectType objectType, string statusPrompt) => PickObjects(objectType, null, statusPrompt, null);

		public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter) => PickObjects(objectType, selectionFilter, null, null);

		public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt) => PickObjects(objectType, selectionFilter, statusPrompt, null);

		/// <summary>One queued entry (a list or a single pick) is the set the user finishes with; the pre-selection stays in it.</summary>
		public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt, IList<Reference> pPreSelected)
		{
			var picked = (pPreSelected ?? new List<Reference>()).ToList();
			foreach (var reference in Items(Next()).Select(ToReference).Where(r => Allowed(r, selectionFilter)))
				if (!picked.Any(p => p.ElementId == reference.ElementId))
					picked.Add(reference);
			return picked;
		}

		public IList<Element> PickElementsByRectangle() => PickElementsByRectangle(null, null);

		public IList<Element> PickElementsByRectangle(string statusPrompt) => PickElementsByRectangle(null, statusPrompt);

		public IList<Element> PickElementsByRectangle(ISelectionFilter selectionFilter) => PickElementsByRectangle(selectionFilter, null);

		public IList<Element> PickElementsByRectangle(ISelectionFilter selectionFilter, string statusPrompt) =>
			Items(Next()).Select(ToReference).Where(r => Allowed(r, selectionFilter)).Select(r => document.GetElement(r.ElementId)).ToList();

		public XYZ PickPoint() => PickPoint(null);

		public XYZ PickPoint(string statusPrompt) =>
			Next() is XYZ point ? point : throw new Exceptions.InvalidOperationException("The pick is not a point.");
	}
}
