/*
 * Copies a folder tree of project files into a new folder from inside Revit, re-saving matching
 * models through Revit and copying the rest byte for byte. Execute checks that the active document
 * is a saved project, asks for a source folder, gathers the files into an ExportSession, then asks
 * for a target folder until it differs from the source. Each ExportItem keeps its path relative to
 * the source so the same subfolder layout can be rebuilt under the target. The session's fields
 * must all be filled in before ExportItems runs under the progress dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class BatchSaveCommand : CommandBase2
    {
        protected override bool RequiresDocument => true;

        protected override string ButtonText => InstanceHolder1029.Get();

        public override string ToolTipText => string.Format(CommandTitles.Get(), SingletonHolder0258.Get());

        internal static string HelpLinkUrl { get; set; }

        protected override string LongDescription => ConstantHolder582.Get();

        public override Stream IconResource => Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceStrings.Get(80013));

        protected override Type AvailabilityType => Type.GetTypeFromHandle(TypeHandleProvider3.GetTypeHandle());

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var session = new ExportSession();
            session.commandData = commandData;
            session.targetFolder = "";
            session.document = session.commandData.Application.ActiveUIDocument.Document;
            // An empty PathName means the project has never been saved; family documents are
            // refused as well, so only saved projects go on.
            if (session.document.IsFamilyDocument || string.IsNullOrEmpty(session.document.PathName))
            {
                MessageDialog.ShowError(DocumentRequiredMessage.Get(), MessageIcons.Value);
                return Result.Failed;
            }

            using (var sourceDialog = ControlBindings.ConfigureFileDialog(new XtraFolderBrowserDialog
            {
                Description = string.Format(SingletonHolder1223.Get(), SingletonHolder0258.Get())
            }, null, MessageIcons.Value))
            {
                if (sourceDialog.ShowDialog(ActiveDocumentContext.MainWindowHandle) != System.Windows.Forms.DialogResult.OK)
                    return Result.Cancelled;
                session.sourceFolder = sourceDialog.SelectedPath;
                // Only this first pattern decides whether there is anything to do; the extra
                // patterns are added after the emptiness check, so matches for them alone still
                // end in the information message.
                session.items = Directory.GetFiles(session.sourceFolder, ResourceStrings.Get(80070), SearchOption.AllDirectories)
                    .Select(session.CreateItem)
                    .ToList();

                if (Sequences.None(session.items))
                {
                    MessageDialog.ShowInformation(SheetHolder092.Get(), MessageIcons.Value);
                    return Result.Cancelled;
                }

                string[] extraPatterns = new string[]
                {
                    ResourceStrings.Get(80081),
                    ResourceStrings.Get(80088)
                };
                // Each extra pattern is prefixed by ToFullPath before it is searched recursively
                // under the same source folder; the delegate is created once and kept in the
                // static cache.
                foreach (var pattern in extraPatterns.Select(DelegateCache.PathSelector ?? (DelegateCache.PathSelector = DelegateCache.Instance.ToFullPath)))
                    session.AddItemsFromFolder(pattern);

                // Repeats until a target folder different from the source is chosen or the dialog
                // is cancelled; the previous choice is offered again as the starting path.
                while (true)
                {
                    using (var targetDialog = ControlBindings.ConfigureFileDialog(new XtraFolderBrowserDialog
                    {
                        Description = string.Format(SelfHolder1202.Get(), SingletonHolder0258.Get(), string.Join(ResourceStrings.Get(1228), extraPatterns)),
                        SelectedPath = session.targetFolder
                    }, null, MessageIcons.Value))
                    {
                        if (targetDialog.ShowDialog(ActiveDocumentContext.MainWindowHandle) != System.Windows.Forms.DialogResult.OK)
                            return Result.Cancelled;

                        session.targetFolder = targetDialog.SelectedPath;
                        // Both sides get a trailing separator first, so "C:\A" and "C:\A\" are
                        // treated as the same folder and trigger the warning.
                        if (!string.Equals(WithTrailingSeparator(session.targetFolder), WithTrailingSeparator(session.sourceFolder)))
                            break;

                        MessageDialog.ShowWarning(string.Format(SelfInstanceHolder73.Get(), session.sourceFolder, session.targetFolder), MessageIcons.Value);
                    }
                }

                // Overwriting is allowed because the target tree may already hold files from an
                // earlier run.
                session.saveOptions = new SaveAsOptions
                {
                    OverwriteExistingFile = true
                };
                // The step count is taken after the extra patterns were added, so it matches every
                // item ExportItems walks through.
                StaticHolder0222.Create()
                    .WithOwner(ActiveDocumentContext.MainWindowHandle)
                    .WithTitle(CommandTitle)
                    .WithStepCount(session.items.Count)
                    .Run(session.ExportItems);
                return Result.Succeeded;
            }
        }

        /// <summary>
        /// A separator is appended only when the original path does not already end with one.
        /// </summary>
        internal static string WithTrailingSeparator(string path)
        {
            return string.Concat(Umber.NormalizeText(path), path.EndsWith($"{Path.DirectorySeparatorChar}") ? "" : $"{Path.DirectorySeparatorChar}");
        }

        /// <summary>
        /// One file found under the source folder, with its full path and the part of it below the
        /// source folder.
        /// </summary>
        private sealed class ExportItem
        {
            internal ExportItem(string fullPath, string sourceFolder)
            {
                this.fullPath = fullPath;
                // Removes the source folder text, so with source "C:\A" the file "C:\A\sub\x" gets
                // "\sub\x", which the export appends to the target folder.
                relativePath = fullPath.Replace(sourceFolder, "");
            }

            internal string FullPath => fullPath;

            internal string RelativePath => relativePath;

            /// <summary>
            /// Picks which items are opened and re-saved through Revit rather than copied as plain
            /// files.
            /// </summary>
            internal bool IsCurrentDirectory => FullPath.EndsWith(ResourceStrings.Get(4359), StringComparison.OrdinalIgnoreCase);

            private readonly string fullPath;

            private readonly string relativePath;
        }

        /// <summary>
        /// Holds the state shared between Execute and the progress callback; sourceFolder must be
        /// set before items are created, since each ExportItem strips it from its path.
        /// </summary>
        private sealed class ExportSession
        {
            internal BatchSaveCommand.ExportItem CreateItem(string fullPath)
            {
                return new BatchSaveCommand.ExportItem(fullPath, sourceFolder);
            }

            internal void AddItemsFromFolder(string searchPattern)
            {
                // Needs items to exist already; the factory delegate is created on first use and
                // reused.
                items.AddRange(Directory.GetFiles(sourceFolder, searchPattern, SearchOption.AllDirectories).Select(itemFactory ?? (itemFactory = CreateItemFromPath)));
            }

            internal BatchSaveCommand.ExportItem CreateItemFromPath(string fullPath)
            {
                return new BatchSaveCommand.ExportItem(fullPath, sourceFolder);
            }

            /// <summary>
            /// Items are handled one at a time in full-path order, and progress steps are numbered
            /// from 1 up to the item count.
            /// </summary>
            internal void ExportItems(ProgressTrackerDialog progressDialog)
            {
                int elementStartNumber = 1;
                foreach (var item in items.OrderBy(DelegateCache.KeySelector ?? (DelegateCache.KeySelector = DelegateCache.Instance.GetRelativePath)))
                {
                    progressDialog.PerformStep(elementStartNumber++, item.RelativePath);
                    // With target "C:\B" and relative path "\sub\x" the new path is "C:\B\sub\x".
                    string newPath = string.Concat(targetFolder, item.RelativePath);
                    LogManager.GetLogger().Debug(string.Concat(ResourceStrings.Get(407401), item.FullPath, ResourceStrings.Get(407426), newPath));
                    // Creates the matching subfolder under the target before anything is written
                    // there.
                    Directory.CreateDirectory(Path.GetDirectoryName(newPath));
                    if (item.IsCurrentDirectory)
                    {
                        // Opening and activating the model makes it the active document in the
                        // Revit session.
                        UIDocument uiDocument = commandData.Application.OpenAndActivateDocument(item.FullPath);
                        try
                        {
                            uiDocument.Document.SaveAs(newPath, saveOptions);
                        }
                        catch
                        {
                            // The original project is made active again before the opened model is
                            // closed without saving, because Revit will not close the active
                            // document through the API; the error is then passed on and ends the
                            // run.
                            commandData.Application.OpenAndActivateDocument(document.PathName);
                            uiDocument.Document.Close(false);
                            throw;
                        }
                        // On success the original project is made active again so that the
                        // re-saved model, now at its new path, can be saved and closed.
                        commandData.Application.OpenAndActivateDocument(document.PathName);
                        uiDocument.SaveAndClose();
                    }
                    else
                    {
                        // Existing files at the target are overwritten.
                        File.Copy(item.FullPath, newPath, true);
                    }
                }
            }

            public string sourceFolder;

            public List<BatchSaveCommand.ExportItem> items;

            public string targetFolder;

            public ExternalCommandData commandData;

            public SaveAsOptions saveOptions;

            public Document document;

            public Func<string, BatchSaveCommand.ExportItem> itemFactory;
        }

        [System.Serializable]
        private sealed class DelegateCache
        {
            static DelegateCache()
            {
                Instance = new DelegateCache();
            }

            /// <summary>
            /// Turns an extra search pattern into the form passed to Directory.GetFiles by putting
            /// a fixed prefix before its normalized text.
            /// </summary>
            internal string ToFullPath(string pattern)
            {
                return string.Concat(ResourceStrings.Get(407396), Umber.NormalizeText(pattern));
            }

            /// <summary>
            /// Used as the sort key for the export order; it returns the full path.
            /// </summary>
            internal string GetRelativePath(BatchSaveCommand.ExportItem item)
            {
                return item.FullPath;
            }

            public static readonly DelegateCache Instance;

            public static Func<string, string> PathSelector;

            public static Func<BatchSaveCommand.ExportItem, string> KeySelector;
        }
    }
}
