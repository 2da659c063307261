/*
 * Holds one spool's state for a spool manager grid: its assembly instance, matching sheet, title
 * block, status, level, weight, location id and view rotation angle, each editable value kept
 * beside the value captured at initialization so edits can be detected. Initialize(spool,
 * viewSheets) must run before TryCollectNames, because it sets Spool and ParameterCache, which
 * TryCollectNames casts and writes through. SpoolRenameDataSource feeds rename algorithms either
 * spools or prefab packages, depending on which constructor built it, and yields tuples with the
 * other half null.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Spooling.Forms.Utility;
using AlleBexGlobal.Extensions;
using alleBex.Core.Revit.UI;

#endregion

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal abstract class SpoolManagerDataBase : ISpoolData, Sheets.Forms.SheetData, IElementHolder<AssemblyInstance>, ISpoolStatus,
        IRenamerNameProvider, IRenamableSpool
    {
        protected SpoolManagerDataBase()
        {
            // StatusInfo is get-only, so this one tracker lasts for the object's whole lifetime.
            StatusInfo = new ChangeTracker(false, null);
        }

        public abstract void Initialize(AssemblyInstance spool);

        public abstract void ApplyGridView<T>(GridView gridView, SpoolRowCollection<T> rows, Document doc)
            where T : SpoolManagerDataBase, new();

        public abstract void AddSpoolBarItems(Bar bar, GridView gridView, Document doc,
            Func<SpoolManagerDataBase[]> getSpools);

        public abstract string[] GetColumnNames();

        public string SpoolSheetCondition { get; set; }
        public string SpoolName { get; set; }
        public string SpoolIdentifier => SpoolName;
        public string PreFabPackageName { get; set; }

        /// <summary>
        /// IsSpoolSheet compares sheet numbers against this derived value, so it decides which
        /// sheet belongs to the spool.
        /// </summary>
        public string SpoolDisplayName => SpoolName.ToSpoolSheetNumber();

        public string Level { get; private set; }

        public double Weight { get; private set; }

        public ViewSheet ViewSheet { get; set; }

        public string TitleBlock { get; set; }

        public string TitleBlockType { get; set; }

        public string TitleBlockOriginalValue { get; set; }

        public string TitleBlockTypeOriginalValue { get; set; }

        public string LocationId { get; set; }

        public double SpoolViewRotationAngle { get; set; }

        public double SpoolViewRotationAngleOriginalValue { get; set; }

        /// <summary>
        /// True when the title block or its type differs from its initial value, or when a sheet is
        /// matched and the rotation angle differs beyond DoubleTolerance; with ViewSheet null, an
        /// angle change from 0 to 90 alone gives false.
        /// </summary>
        public bool HasValidWeight =>
            TitleBlock != TitleBlockOriginalValue
            || TitleBlockType != TitleBlockTypeOriginalValue
            || (ViewSheet != null &&
                !DoubleTolerance.AreEqual(SpoolViewRotationAngle, SpoolViewRotationAngleOriginalValue, null));

        public ElementId SpoolId { get; private set; }

        internal AssemblyInstance Spool { get; private set; }

        public ChangeTracker StatusInfo { get; }

        AssemblyInstance IElementHolder<AssemblyInstance>.Element => Spool;

        public ParameterCacheData ParameterCache { get; private set; }

        public string SpoolStatus { get; set; }

        string ISpoolStatus.Status
        {
            get => SpoolStatus;
            set => SpoolStatus = value;
        }

        /// <summary>
        /// Re-resolves the assembly from SpoolId in the active document and replaces Spool; the
        /// as-cast leaves null when the element is missing or is not an assembly.
        /// </summary>
        internal AssemblyInstance LoadAssembly()
        {
            Spool = ActiveDocumentContext.ActiveDocument.GetElement(SpoolId) as AssemblyInstance;

            return Spool;
        }

        /// <summary>
        /// SpoolName must be set before the sheet lookup because IsSpoolSheet reads
        /// SpoolDisplayName; the subclass Initialize runs last so it sees every base field filled
        /// in.
        /// </summary>
        internal void Initialize(AssemblyInstance spool, ViewSheet[] viewSheets)
        {
            Spool = spool;
            SpoolId = spool.Id;
            ParameterCache = new ElementChangeTracker(Spool, () => this.GetSpoolElements(), false);
            SpoolName = spool.Name;
            PreFabPackageName = spool.PreFabPackageNameValue();
            // Null when no sheet number matches, which also makes the rotation angle ignored in
            // HasValidWeight.
            ViewSheet = viewSheets.FirstOrDefault(IsSpoolSheet);
            this.ApplyTitleBlock();
            SpoolStatus = spool.GetSpoolStatus();
            // Captured after ApplyTitleBlock, so the freshly loaded state counts as unchanged.
            TitleBlockOriginalValue = TitleBlock;
            TitleBlockTypeOriginalValue = TitleBlockType;
            SpoolSheetCondition = string.IsNullOrEmpty(TitleBlock)
                ? SpoolSheetConditions.NoTitleBlock
                : SpoolSheetConditions.TitleBlockAssigned;
            // Empty string, not null, when the spool has no level.
            Level = spool.GetSpoolLevel()?.Name ?? string.Empty;
            LocationId = spool.GetElementParameterValue<string>(Consts.ProjectParameters.LOCATION_ID, null,
                ParameterScope.Instance);
            Weight = spool.GetSpoolWeight();
            SpoolViewRotationAngle = spool.GetElementParameterValue<double>(
                Consts.ProjectParameters.SPOOL_VIEW_ROTATION_ANGLE, 0d, ParameterScope.Instance);
            // Baseline for detecting a rotation edit in HasValidWeight.
            SpoolViewRotationAngleOriginalValue = SpoolViewRotationAngle;
            Initialize(spool);
        }

        /// <summary>
        /// Writes status and rotation angle back to the assembly; a status write that succeeds adds
        /// SPOOL_STATUS to refreshOptions, and each failed write adds its formula-prefixed name to
        /// applyTitleBlockNameOptions.
        /// </summary>
        public bool TryCollectNames(
            SpoolingConfigurationDataBase config,
            out HashSet<string> refreshOptions,
            out HashSet<string> applyTitleBlockNameOptions)
        {
            applyTitleBlockNameOptions = new HashSet<string>();
            refreshOptions = new HashSet<string>();

            // Throws if ParameterCache is not an ElementChangeTracker; before Initialize it is
            // null, so tracker.Changes fails.
            var tracker = (ElementChangeTracker)ParameterCache;

            if (Spool.TrySetSpoolStatus(SpoolStatus, config.DataLoaded, tracker.Changes.ParameterNames))
            {
                refreshOptions.Add(Consts.ProjectParameters.SPOOL_STATUS);
            }
            else
            {
                applyTitleBlockNameOptions.Add(SpoolingRenamerNames.FormulaNames.Prefix +
                                               Consts.ProjectParameters.SPOOL_STATUS);
            }

            if (!Spool.TrySetElementParameterValue(Consts.ProjectParameters.SPOOL_VIEW_ROTATION_ANGLE,
                    SpoolViewRotationAngle, false, ParameterScope.Instance))
            {
                applyTitleBlockNameOptions.Add(SpoolingRenamerNames.FormulaNames.Prefix +
                                               Consts.ProjectParameters.SPOOL_VIEW_ROTATION_ANGLE);
            }

            // Synchronizes and refreshes only after both writes, so the cache reflects the values
            // just written.
            tracker.Synchronize(config.DataLoaded);
            ParameterCache.Refresh();

            // True only when neither write failed.
            return applyTitleBlockNameOptions.None();
        }

        /// <summary>
        /// No-op by default; subclasses override to perform a rename.
        /// </summary>
        public virtual void ApplyRename(Document doc, SpoolRenameData renameData)
        {
        }

        /// <summary>
        /// Called through the lambda in Initialize, so the element list is gathered at call time
        /// rather than when the tracker is built.
        /// </summary>
        private Element[] GetSpoolElements() => Spool.GetSpoolElements().ToArray();

        /// <summary>
        /// Plain string.Equals, so the match is ordinal and case-sensitive.
        /// </summary>
        private bool IsSpoolSheet(ViewSheet vs) =>
            string.Equals(vs.SheetNumber, SpoolDisplayName);
    }

    /// <summary>
    /// Subclasses turn a SpoolRenameDataSource into rename data; PostProcess receives the renames
    /// that succeeded and does nothing unless overridden.
    /// </summary>
    internal abstract class SpoolRenameAlgorithm
    {
        public abstract bool IsAvailable { get; }

        public abstract IEnumerable<SpoolRenameData> GenerateRenameData(SpoolRenameDataSource source);
        public abstract string GetAlgorithmName();

        public Document Document { get; set; }

        public virtual void PostProcess(SpoolRenameManager spoolManager, SpoolRenameData[] successfulRenames)
        {
        }
    }

    internal sealed class SpoolRenameDataSource : IEnumerable<(SpoolManagerDataBase spool, PreFabPackage package)>
    {
        public SpoolRenameDataSource(SpoolRenameManager spoolManager, SpoolManagerDataBase[] spools)
        {
            Renamer = spoolManager;
            // A null array becomes empty, so enumeration yields nothing instead of throwing.
            Spools = spools ?? Array.Empty<SpoolManagerDataBase>();
        }

        public SpoolRenameDataSource(SpoolRenameManager spoolManager, PreFabPackage[] packages)
        {
            Renamer = spoolManager;
            PreFabPackages = packages ?? Array.Empty<PreFabPackage>();
        }

        public SpoolRenameManager Renamer { get; }

        public SpoolManagerDataBase[] Spools { get; }

        public PreFabPackage[] PreFabPackages { get; }

        /// <summary>
        /// True for any instance built with the package constructor, even from null input, since
        /// that becomes an empty array.
        /// </summary>
        public bool UsePreFabPackages => PreFabPackages != null;

        public IEnumerator<(SpoolManagerDataBase spool, PreFabPackage package)> GetEnumerator()
        {
            // Package mode is checked first; each tuple carries a null spool.
            if (PreFabPackages is { } packages)
            {
                foreach (var package in packages)
                {
                    yield return (null, package);
                }
            }
            else
            {
                // Spool mode; each tuple carries a null package.
                foreach (var spool in Spools)
                {
                    yield return (spool, null);
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
