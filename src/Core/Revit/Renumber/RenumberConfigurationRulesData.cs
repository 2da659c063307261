/*
 * Holds one renumbering rule: the name and selection filter it checks from its base rule, the
 * prefix, starting number and suffix, the parameters to write into, options for comparing
 * identical fabrication parts, and PowerShell options. GetDescription checks the rule and returns
 * the first problem it finds, and the constructor hands that method to the change tracker.
 * NextNumber returns the current starting number and stores the next one, so each call moves the
 * rule forward. EnsureInitialized upgrades a stored rule once.
 */
using Autodesk.Revit.DB.Fabrication;
using alleBex.Core.Revit.Renumber.Forms;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Renumber
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class RenumberConfigurationRulesData : SelectionFilterUpdaterRule, IRenumberSettings, IRevitConfigurable
    {
        /// <summary>
        /// Marked NonSerialized and built in the constructor, so each instance gets a tracker bound
        /// to its own GetDescription.
        /// </summary>
        [NonSerialized] private readonly ChangeTracker _statusInfo;

        public RenumberConfigurationRulesData()
        {
            _statusInfo = new ChangeTracker(@default: true, GetDescription);
        }

        public bool IsMigrated62 { get; set; }

        internal RenumberConfigurationRulesData EnsureInitialized()
        {
            // The flag is a public, serialized property, so the copy below runs once for a stored
            // rule and is skipped on later loads. The method returns the same instance so it can
            // be chained after loading.
            if (!IsMigrated62)
            {
                // The two PowerShell flags take their first values from ProcessNestedElements and
                // TagItems.
                PowerShellLinkedModels = ProcessNestedElements;
                PowerShellNestedElements = TagItems;
                PowerShellRunElementsProcessBranches = true;
                IsMigrated62 = true;
            }

            return this;
        }

        public int Order { get; set; }

        public string? Prefix { get; set; }

        public string? StartingNum { get; set; }

        public string? Suffix { get; set; }

        public string[]? WriteToParameters { get; set; } = Array.Empty<string>();

        [XmlIgnore]
        public string? WriteToParametersDisplay
        {
            set => WriteToParameters = RenumberConfiguration.GetStringArray(value);
            // The getter shows the stored names as they are, so the setter stores them back
            // unchanged.
            get => RenumberConfiguration.GetStringArray(WriteToParameters);
        }

        public bool IgnoreNumbered { get; set; }

        public bool TagItems { get; set; }

        public bool SameForIdenticalParts { get; set; }

        public FabricationPartCompareType[] IgnoreFields { get; set; } = Array.Empty<FabricationPartCompareType>();

        public bool IgnoreDynamicHoles { get; set; }

        public bool ProcessNestedElements { get; set; } = true;

        public ChangeTracker StatusInfo => _statusInfo;

        internal string GetDescription()
        {
            // The checks run in a fixed order and only the first failing field is reported, and
            // null means the rule passed all of them. For example, a rule with a name and filter
            // but an empty WriteToParameters gets the RequiredField message for the write-to
            // display name.
            if (TextUtilities.IsNullOrEmpty(Name))
            {
                return string.Format(RenumberMessages.RequiredField, GridBuilderFactory.GetDisplayName(this, x => x.Name));
            }

            if (TextUtilities.IsNullOrEmpty(SelectionFilterData))
            {
                return string.Format(RenumberMessages.RequiredField, GridBuilderFactory.GetDisplayName(this, x => x.SelectionFilterData));
            }

            // Only whether StartingNum is of either kind matters here, and the kinds themselves
            // are not used.
            if (!TryGetStartingNumberKind(out bool isNumeric, out bool isAlphabetic))
            {
                return string.Format(RenumberMessages.InvalidStartingNumber, GridBuilderFactory.GetDisplayName(this, x => x.StartingNum));
            }

            if (Sequences.IsNullOrEmpty(WriteToParameters))
            {
                return string.Format(RenumberMessages.RequiredField, GridBuilderFactory.GetDisplayName(this, x => x.WriteToParametersDisplay));
            }

            return null;
        }

        private bool TryGetStartingNumberKind(out bool isNumeric, out bool isAlphabetic)
        {
            isNumeric = TextUtilities.IsMatch(StartingNum, "");
            isAlphabetic = TextUtilities.IsMatch(StartingNum, "");
            // This is a non-short-circuit OR, so both patterns are tested and both out values are
            // set.
            return isNumeric | isAlphabetic;
        }

        /// <summary>
        /// Returns the value before the increment, so the first call yields StartingNum as entered
        /// and the property then holds the value for the next call.
        /// </summary>
        internal string NextNumber()
        {
            if (!TryGetStartingNumberKind(out bool isNumeric, out bool isAlphabetic))
            {
                throw new InvalidOperationException("");
            }

            string current = StartingNum;
            if (isNumeric)
            {
                // The numeric kind is tested first, so a value that matches both patterns is
                // incremented as a number.
                StartingNum = TextUtilities.IncrementNumber(StartingNum);
                return current;
            }

            if (isAlphabetic)
            {
                // The lambda passed to IncrementText raises the last character by one letter and
                // keeps the rest, so "B" gives "C" and "AB" gives "AC".
                StartingNum = TextUtilities.IncrementText(StartingNum, Toggle2.On, TextUtilities.GetAlphabet(CharacterCase.Upper), s =>
                {
                    char last = s[s.Length - 1];
                    string next = last != 'Z' ? ((char)(last + 1)).ToString() : "";
                    if (s.Length != 1)
                    {
                        return s.Substring(0, s.Length - 1) + next;
                    }

                    return next;
                }, 'A');
            }

            return current;
        }

        /// <summary>
        /// Three comparison fields held apart from the user-chosen IgnoreFields.
        /// </summary>
        internal static HashSet<FabricationPartCompareType> AlwaysIgnoreFields { get; } = new()
        {
            FabricationPartCompareType.Description,
            FabricationPartCompareType.ManufacturerURL,
            FabricationPartCompareType.ProductURL
        };

        public string? SourceParameterTemplate { get; set; }

        public string? PowerShellScript { get; set; }

        /// <summary>
        /// The setter stores input through TrimToNull and the getter reads it through OrEmpty.
        /// </summary>
        [XmlIgnore]
        public string? PowerShellScriptDisplay { set => PowerShellScript = TextUtilities.TrimToNull(value); get => TextUtilities.OrEmpty(PowerShellScript, true); }

        /// <summary>
        /// Active View
        /// </summary>
        public bool PowerShellActiveView { get; set; }

        /// <summary>
        /// Connected Elements
        /// </summary>
        public bool PowerShellConnectedElements { get; set; }

        /// <summary>
        /// Contained Elements
        /// </summary>
        public bool PowerShellContainedElements { get; set; }

        /// <summary>
        /// Linked Models
        /// </summary>
        public bool PowerShellLinkedModels { get; set; }

        /// <summary>
        /// Nested Elements
        /// </summary>
        public bool PowerShellNestedElements { get; set; }

        /// <summary>
        /// Run Elements
        /// </summary>
        public bool PowerShellRunElements { get; set; }

        public string? PowerShellRunElementsSelectionFilterData { get; set; }

        public bool PowerShellRunElementsProcessBranches { get; set; }

        public string[]? PowerShellDataTableNames { get; set; } = Array.Empty<string>();
    }
}
