// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
	public enum LanguageType
	{
		Unknown = -1,
		English_USA = 0,
		German = 1,
		Spanish = 2,
		French = 3,
		Italian = 4,
		Dutch = 5,
		Chinese_Simplified = 6,
		Chinese_Traditional = 7,
		Japanese = 8,
		Korean = 9,
		Russian = 10,
		Czech = 11,
		Polish = 12,
		Hungarian = 13,
		Brazilian_Portuguese = 14,
		English_GB = 15
	}

	/// <summary>The session: its open documents, its version and the document events.</summary>
	public class Application
	{
		internal readonly List<Document> OpenDocuments = new List<Document>();

		public DocumentSet Documents => new DocumentSet(OpenDocuments);

		internal Application()
		{
			ControlledApplication = new ControlledApplication(this);
		}

		internal ControlledApplication ControlledApplication { get; }

		public LanguageType Language { get; internal set; } = LanguageType.English_USA;
		public string VersionNumber { get; internal set; } = "2024";
		public string VersionName { get; internal set; } = "Autodesk Revit 2024";
		public string VersionBuild { get; internal set; } = string.Empty;
		public string SubVersionNumber { get; internal set; } = "2024.0";
		public string Username { get; set; } = Environment.UserName;
		public string SharedParametersFilename { get; set; } = string.Empty;
		public Creation.Application Create { get; } = new Creation.Application();

		/// <summary>Adds an open document to the session.</summary>
		internal void AddDocument(Document document)
		{
			if (!OpenDocuments.Contains(document))
				OpenDocuments.Add(document);
			document.Application = this;
		}

		/// <summary>Opens a document; one open already under that path is given back.</summary>
		public Document OpenDocumentFile(string fileName)
		{
			var document = OpenDocuments.FirstOrDefault(d => string.Equals(d.PathName, fileName, StringComparison.OrdinalIgnoreCase));
			if (document != null)
				return document;
			document = new Document { PathName = fileName, Title = System.IO.Path.GetFileNameWithoutExtension(fileName) };
			AddDocument(document);
			RaiseDocumentOpened(document);
			return document;
		}

		/// <summary>Writes the Atom entry of a family file: its title; a file without readable content names no categories or types.</summary>
		public void ExtractPartAtomFromFamilyFile(string familyFilePath, string xmlFilePath)
		{
			if (!System.IO.File.Exists(familyFilePath))
				throw new System.IO.FileNotFoundException("The family file does not exist.", familyFilePath);
			System.Xml.Linq.XNamespace atom = "http://www.w3.org/2005/Atom";
			System.Xml.Linq.XNamespace part = "urn:schemas-autodesk-com:partatom";
			new System.Xml.Linq.XElement(atom + "entry",
				new System.Xml.Linq.XAttribute(System.Xml.Linq.XNamespace.Xmlns + "A", part.NamespaceName),
				new System.Xml.Linq.XElement(atom + "title", System.IO.Path.GetFileNameWithoutExtension(familyFilePath)),
				new System.Xml.Linq.XElement(part + "family", new System.Xml.Linq.XAttribute("type", "user"))).Save(xmlFilePath);
		}

		public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized;
		public event EventHandler<DocumentOpenedEventArgs> DocumentOpened;
		public event EventHandler<DocumentCreatedEventArgs> DocumentCreated;
		public event EventHandler<DocumentClosingEventArgs> DocumentClosing;
		public event EventHandler<DocumentSavedEventArgs> DocumentSaved;
		public event EventHandler<DocumentChangedEventArgs> DocumentChanged;
		public event EventHandler<DocumentClosedEventArgs> DocumentClosed;
		public event EventHandler<DocumentCreatingEventArgs> DocumentCreating;
		public event EventHandler<DocumentOpeningEventArgs> DocumentOpening;
		public event EventHandler<DocumentPrintedEventArgs> DocumentPrinted;
		public event EventHandler<DocumentPrintingEventArgs> DocumentPrinting;
		public event EventHandler<DocumentSavedAsEventArgs> DocumentSavedAs;
		public event EventHandler<DocumentSavingEventArgs> DocumentSaving;
		public event EventHandler<DocumentSavingAsEventArgs> DocumentSavingAs;
		public event EventHandler<DocumentSynchronizedWithCentralEventArgs> DocumentSynchronizedWithCentral;
		public event EventHandler<DocumentSynchronizingWithCentralEventArgs> DocumentSynchronizingWithCentral;
		public event EventHandler<FamilyLoadedIntoDocumentEventArgs> FamilyLoadedIntoDocument;
		public event EventHandler<FamilyLoadingIntoDocumentEventArgs> FamilyLoadingIntoDocument;

		internal void RaiseApplicationInitialized() => ApplicationInitialized?.Invoke(this, new ApplicationInitializedEventArgs());

		internal void RaiseDocumentOpened(Document document) => DocumentOpened?.Invoke(this, new DocumentOpenedEventArgs(document));

		internal void RaiseDocumentCreated(Document document) => DocumentCreated?.Invoke(this, new DocumentCreatedEventArgs(document));

		internal void RaiseDocumentClosing(Document document) => DocumentClosing?.Invoke(this, new DocumentClosingEventArgs(document));

		internal void RaiseDocumentSaved(Document document) => DocumentSaved?.Invoke(this, new DocumentSavedEventArgs(document));

		internal void RaiseDocumentChanged(DocumentChangedEventArgs args) => DocumentChanged?.Invoke(this, args);
	}

	/// <summary>The session as an application sees it at start-up.</summary>
	public class ControlledApplication
	{
		internal ControlledApplication(Application application)
		{
			Application = application;
		}

		internal Application Application { get; }

		public LanguageType Language => Application.Language;
		public string VersionNumber => Application.VersionNumber;
		public string VersionName => Application.VersionName;
		public string VersionBuild => Application.VersionBuild;
		public string SubVersionNumber => Application.SubVersionNumber;
		public string SharedParametersFilename
		{
			get => Application.SharedParametersFilename;
			set => Application.SharedParametersFilename = value;
		}

		public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized
		{
			add => Application.ApplicationInitialized += value;
			remove => Application.ApplicationInitialized -= value;
		}

		public event EventHandler<DocumentOpenedEventArgs> DocumentOpened
		{
			add => Application.DocumentOpened += value;
			remove => Application.DocumentOpened -= value;
		}

		public event EventHandler<DocumentCreatedEventArgs> DocumentCreated
		{
			add => Application.DocumentCreated += value;
			remove => Application.DocumentCreated -= value;
		}

		public event EventHandler<DocumentClosingEventArgs> DocumentClosing
		{
			add => Application.DocumentClosing += value;
			remove => Application.DocumentClosing -= value;
		}

		public event EventHandler<DocumentSavedEventArgs> DocumentSaved
		{
			add => Application.DocumentSaved += value;
			remove => Application.DocumentSaved -= value;
		}

		public event EventHandler<DocumentChangedEventArgs> DocumentChanged
		{
			add => Application.DocumentChanged += value;
			remove => Application.DocumentChanged -= value;
		}

		public event EventHandler<DocumentClosedEventArgs> DocumentClosed
		{
			add => Application.DocumentClosed += value;
			remove => Application.DocumentClosed -= value;
		}

		public event EventHandler<DocumentCreatingEventArgs> DocumentCreating
		{
			add => Application.DocumentCreating += value;
			remove => Application.DocumentCreating -= value;
		}

		public event EventHandler<DocumentOpeningEventArgs> DocumentOpening
		{
			add => Application.DocumentOpening += value;
			remove => Application.DocumentOpening -= value;
		}

		public event EventHandler<DocumentPrintedEventArgs> DocumentPrinted
		{
			add => Application.DocumentPrinted += value;
			remove => Application.DocumentPrinted -= value;
		}

		public event EventHandler<DocumentPrintingEventArgs> DocumentPrinting
		{
			add => Application.DocumentPrinting += value;
			remove => Application.DocumentPrinting -= value;
		}

		public event EventHandler<DocumentSavedAsEventArgs> DocumentSavedAs
		{
			add => Application.DocumentSavedAs += value;
			remove => Application.DocumentSavedAs -= value;
		}

		public event EventHandler<DocumentSavingEventArgs> DocumentSaving
		{
			add => Application.DocumentSaving += value;
			remove => Application.DocumentSaving -= value;
		}

		public event EventHandler<DocumentSavingAsEventArgs> DocumentSavingAs
		{
			add => Application.DocumentSavingAs += value;
			remove => Application.DocumentSavingAs -= value;
		}

		public event EventHandler<DocumentSynchronizedWithCentralEventArgs> DocumentSynchronizedWithCentral
		{
			add => Application.DocumentSynchronizedWithCentral += value;
			remove => Application.DocumentSynchronizedWithCentral -= value;
		}

		public event EventHandler<DocumentSynchronizingWithCentralEventArgs> DocumentSynchronizingWithCentral
		{
			add => Application.DocumentSynchronizingWithCentral += value;
			remove => Application.DocumentSynchronizingWithCentral -= value;
		}

		public event EventHandler<FamilyLoadedIntoDocumentEventArgs> FamilyLoadedIntoDocument
		{
			add => Application.FamilyLoadedIntoDocument += value;
			remove => Application.FamilyLoadedIntoDocument -= value;
		}

		public event EventHandler<FamilyLoadingIntoDocumentEventArgs> FamilyLoadingIntoDocument
		{
			add => Application.FamilyLoadingIntoDocument += value;
			remove => Application.FamilyLoadingIntoDocument -= value;
		}
	}
}
