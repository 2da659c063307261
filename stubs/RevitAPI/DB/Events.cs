// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Events
{
	public enum RevitAPIEventStatus
	{
		Failed = -1,
		Succeeded = 0,
		Cancelled = 1
	}

	public class RevitAPIEventArgs : EventArgs
	{
		public bool Cancellable { get; internal set; }
		public bool IsCancelled() => false;
	}

	public class RevitAPIPreEventArgs : RevitAPIEventArgs
	{
		public void Cancel() { }
	}

	public class RevitAPIPostEventArgs : RevitAPIEventArgs
	{
		public RevitAPIEventStatus Status { get; internal set; }
	}

	public class RevitAPIPreDocEventArgs : RevitAPIPreEventArgs
	{
		public RevitAPIPreDocEventArgs(Document document)
		{
			Document = document;
		}

		public Document Document { get; }
	}

	public class RevitAPIPostDocEventArgs : RevitAPIPostEventArgs
	{
		public RevitAPIPostDocEventArgs(Document document)
		{
			Document = document;
		}

		public Document Document { get; }
	}

	public class DocumentOpenedEventArgs : RevitAPIPostDocEventArgs
	{
		public DocumentOpenedEventArgs(Document document) : base(document) { }
	}

	public class DocumentCreatedEventArgs : RevitAPIPostDocEventArgs
	{
		public DocumentCreatedEventArgs(Document document) : base(document) { }
	}

	public class DocumentSavedEventArgs : RevitAPIPostDocEventArgs
	{
		public DocumentSavedEventArgs(Document document) : base(document) { }
	}

	public class DocumentClosingEventArgs : RevitAPIPreDocEventArgs
	{
		public DocumentClosingEventArgs(Document document) : base(document) { }
	}

	public class DocumentClosedEventArgs : RevitAPIPostEventArgs
	{
	}

	public class DocumentCreatingEventArgs : RevitAPIPreEventArgs
	{
	}

	public class DocumentOpeningEventArgs : RevitAPIPreEventArgs
	{
	}

	public class DocumentPrintingEventArgs : RevitAPIPreDocEventArgs
	{
		public DocumentPrintingEventArgs(Document document) : base(document) { }
	}

	public class DocumentSavingEventArgs : RevitAPIPreDocEventArgs
	{
		public DocumentSavingEventArgs(Document document) : base(document) { }
	}

	public class DocumentSavingAsEventArgs : RevitAPIPreDocEventArgs
	{
		public DocumentSavingAsEventArgs(Document document) : base(document) { }
	}

	public class DocumentSynchronizingWithCentralEventArgs : RevitAPIPreDocEventArgs
	{
		public DocumentSynchronizingWithCentralEventArgs(Document document) : base(document) { }
	}

	public class FamilyLoadingIntoDocumentEventArgs : RevitAPIPreDocEventArgs
	{
		public FamilyLoadingIntoDocumentEventArgs(Document document) : base(document) { }
	}

	public class DocumentPrintedEventArgs : RevitAPIPostDocEventArgs
	{
		public DocumentPrintedEventArgs(Document document) : base(document) { }
	}

	public class DocumentSavedAsEventArgs : RevitAPIPostDocEventArgs
	{
		public DocumentSavedAsEventArgs(Document document) : base(document) { }
	}

	public class DocumentSynchronizedWithCentralEventArgs : RevitAPIPostDocEventArgs
	{
		public DocumentSynchronizedWithCentralEventArgs(Document document) : base(document) { }
	}

	public class FamilyLoadedIntoDocumentEventArgs : RevitAPIPostDocEventArgs
	{
		public FamilyLoadedIntoDocumentEventArgs(Document document) : base(document) { }
	}

	public class ApplicationInitializedEventArgs : RevitAPIEventArgs
	{
	}

	public class DocumentChangedEventArgs : RevitAPIPostEventArgs
	{
		private readonly Document document;
		private readonly ICollection<ElementId> added;
		private readonly ICollection<ElementId> modified;
		private readonly ICollection<ElementId> deleted;

		public DocumentChangedEventArgs(Document document, ICollection<ElementId> added, ICollection<ElementId> modified, ICollection<ElementId> deleted, IList<string> transactionNames)
		{
			this.document = document;
			this.added = added;
			this.modified = modified;
			this.deleted = deleted;
			TransactionNames = transactionNames;
		}

		private IList<string> TransactionNames { get; }
		public Document GetDocument() => document;
		public ICollection<ElementId> GetAddedElementIds() => added.ToList();
		public ICollection<ElementId> GetModifiedElementIds() => modified.ToList();
		public ICollection<ElementId> GetDeletedElementIds() => deleted.ToList();
		public ICollection<string> GetTransactionNames() => TransactionNames.ToList();
	}
}
