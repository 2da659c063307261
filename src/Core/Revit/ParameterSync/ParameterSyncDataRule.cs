/*
 * Holds the settings of one automated rule (a parameter sync, workset, colorizer or macro rule) in
 * a form that XML serialization can store, with paired properties that turn colours into ARGB
 * integers and the view filter into an encoded string. A ChangeTracker built in the constructor
 * calls GetStatusInfo to report the first missing required field. Before a run,
 * PrepareForExecution stores a trimmed copy of the script that the executor reads. Equality and
 * hashing use only the rule type, name, source template, destination and selection filter data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Xml.Serialization;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;
using alleBex.Core.Properties;

namespace alleBex.Core.Revit.ParameterSync;

[Serializable]
[EditorBrowsable(EditorBrowsableState.Never)]
public class ParameterSyncDataRule : SelectionFilterUpdaterRule, IBatchableConfiguration, IStatusProvider
{
	public enum RuleTypes
	{
		Macro,
		ParameterSync,
		Workset,
		Colorizer
	}

	public enum MacroSources
	{
		Application,
		Document
	}

	/// <summary>
	/// Not serialized, so the tracker comes only from the constructor, which XmlSerializer also
	/// runs when it reads a rule back in.
	/// </summary>
	[NonSerialized]
	private readonly ChangeTracker _statusInfo;

	public bool IsAutomatic { get; set; }

	/// <summary>
	/// The rule's place in the list, renumbered from 1 each time the rules are read.
	/// </summary>
	[XmlIgnore]
	public int Index { get; set; }

	[XmlIgnore]
	public bool IsModified { get; set; }

	public bool IsFormula { get; set; }

	public RuleTypes RuleType { get; set; } = (RuleTypes)StateCodes.GetConstant(48340);

	public string Group { get; set; }

	public string SubGroup { get; set; }

	[XmlIgnore]
	public bool IsSystem { get; set; }

	public string SourceParameterTemplate { get; set; }

	public string DestinationParameter { get; set; }

	public MacroSources MacroSource { get; set; } = (MacroSources)StateCodes.GetConstant(48344);

	/// <summary>
	/// Filled only by PrepareForExecution, so it holds no value until that call has run for this
	/// rule.
	/// </summary>
	[XmlIgnore]
	internal string ExecutePowerShellScript { get; private set; }

	public string PowerShellScript { get; set; }

	/// <summary>
	/// An editing view of PowerShellScript: reading passes the script through TrimNewLine with
	/// inMiddle set and shows a null script as empty text, while writing trims the new value and
	/// stores it back.
	/// </summary>
	[XmlIgnore]
	public string PowerShellScriptDisplay
	{
		get
		{
			return TextUtilities.TrimNewLine(PowerShellScript ?? string.Empty, inMiddle: true);
		}
		set
		{
			PowerShellScript = TextUtilities.TrimNewLine(value);
		}
	}

	public bool PowerShellActiveView { get; set; }

	public bool PowerShellConnectedElements { get; set; }

	public bool PowerShellContainedElements { get; set; }

	public bool PowerShellLinkedModels { get; set; }

	public bool PowerShellNestedElements { get; set; }

	public bool PowerShellRunElements { get; set; }

	public string PowerShellRunElementsSelectionFilterData { get; set; }

	public bool PowerShellRunElementsProcessBranches { get; set; }

	public string[] PowerShellDataTableNames { get; set; } = Array.Empty<string>();
	[XmlIgnore]
	public Color ForegroundColor { get; set; }

	public int ForegroundColorArgb
	{
		get
		{
			return ForegroundColor.ToArgb();
		}
		set
		{
			ForegroundColor = Color.FromArgb(value);
		}
	}

	public string ForegroundPatternName { get; set; }

	[XmlIgnore]
	public Color BackgroundColor { get; set; }

	public int BackgroundColorArgb
	{
		get
		{
			return BackgroundColor.ToArgb();
		}
		set
		{
			BackgroundColor = Color.FromArgb(value);
		}
	}

	public string BackgroundPatternName { get; set; }

	[XmlIgnore]
	public SelectionFilter.SelectionFilter ViewSelectionFilter
	{
		// The filter is decoded again from ViewSelectionFilterData on every read, and a null or
		// empty string gives null.
		get
		{
			if (!string.IsNullOrEmpty(ViewSelectionFilterData))
			{
				return alleBex.Core.Revit.SelectionFilter.SelectionFilter.Decode(ViewSelectionFilterData);
			}
			return null;
		}
		set
		{
			// Assigning null stores MessageIcons.Value instead of an encoded filter.
			ViewSelectionFilterData = value == null ? MessageIcons.Value : value.Encode();
		}
	}

	public string ViewSelectionFilterData { get; set; }

	public bool ClearColorizerRule { get; set; }

	public bool RunWithLowestPriority { get; set; }

	public bool AllowMultipleProcessing { get; set; }

	public bool ProcessNestedElements { get; set; }

	public ChangeTracker StatusInfo => _statusInfo;

	public ParameterSyncDataRule()
	{
		// The tracker is given GetStatusInfo as a callback, so its status always comes from the
		// rule's current property values.
		_statusInfo = new ChangeTracker(StateCodes.GetConstant(48348) != 0, GetStatusInfo);
	}

	/// <summary>
	/// Changes triggers only for Colorizer rules, setting them to run on selection changes and only
	/// for view changes; rules of other types are left as they are.
	/// </summary>
	internal void SetupAsColorizer()
	{
		if (RuleType == RuleTypes.Colorizer)
		{
			TriggerExecuteOnType(ExecuteOn.SelectionChange);
			TriggerOnlyViewChanges(onlyViewChanges: true);
		}
	}

	/// <summary>
	/// Each rule type maps to its own constant, and any value outside the enum, such as a number
	/// cast in from stored data, falls back to the default constant.
	/// </summary>
	internal override int GetPriority()
	{
		return RuleType switch
		{
			RuleTypes.ParameterSync => StateCodes.GetConstant(48256), 
			RuleTypes.Workset => StateCodes.GetConstant(48260), 
			RuleTypes.Colorizer => StateCodes.GetConstant(48264), 
			RuleTypes.Macro => StateCodes.GetConstant(48268), 
			_ => StateCodes.GetConstant(48272), 
		};
	}

	internal override void PrepareForExecution()
	{
		base.PrepareForExecution();
		// The base preparation runs first; a null script becomes MessageIcons.Value rather than
		// being passed to TrimNewLine.
		ExecutePowerShellScript = PowerShellScript == null ? MessageIcons.Value : TextUtilities.TrimNewLine(PowerShellScript, StateCodes.GetConstant(48336) != 0);
	}

	public override bool Equals(object obj)
	{
		// Name is compared ignoring case while the other keys use exact string equality. Colours,
		// script options and grouping are not part of equality, so two rules differing only there
		// count as the same rule.
		if (obj is ParameterSyncDataRule rule && RuleType == rule.RuleType && string.Equals(Name, rule.Name, StringComparison.OrdinalIgnoreCase) && SourceParameterTemplate == rule.SourceParameterTemplate && DestinationParameter == rule.DestinationParameter && SelectionFilterData == rule.SelectionFilterData)
		{
			return true;
		}
		return false;
	}

	public override int GetHashCode()
	{
		// Upper-casing Name follows the case-insensitive name comparison in Equals, so rules that
		// compare equal produce the same tuple hash.
		return (RuleType, Name?.ToUpperInvariant(), SourceParameterTemplate, DestinationParameter, SelectionFilterData).GetHashCode();
	}

	/// <summary>
	/// The checks run in order and return the message for the first missing field, or null when
	/// nothing is missing. Which rule type skips the source template check, and which types need a
	/// view filter or a destination, each depend on a StateCodes constant.
	/// </summary>
	private string GetStatusInfo()
	{
		if (string.IsNullOrEmpty(Name))
		{
			return string.Format(Resources.Validation_Required, GridBuilderFactory.GetPropertyDisplayName(this, rule => rule.Name));
		}
		if (string.IsNullOrEmpty(SourceParameterTemplate) && RuleType != (RuleTypes)StateCodes.GetConstant(48292))
		{
			return string.Format(Resources.Validation_Required, GridBuilderFactory.GetPropertyDisplayName(this, rule => rule.SourceParameterTemplate));
		}
		if (string.IsNullOrEmpty(ViewSelectionFilterData) && RuleType == (RuleTypes)StateCodes.GetConstant(48304))
		{
			return string.Format(Resources.Validation_Required, GridBuilderFactory.GetPropertyDisplayName(this, rule => rule.ViewSelectionFilter));
		}
		if (RuleType == (RuleTypes)StateCodes.GetConstant(48316) && string.IsNullOrEmpty(DestinationParameter))
		{
			return string.Format(Resources.Validation_Required, GridBuilderFactory.GetPropertyDisplayName(this, rule => rule.DestinationParameter));
		}
		if (string.IsNullOrEmpty(SelectionFilterData))
		{
			return string.Format(Resources.Validation_Required, GridBuilderFactory.GetPropertyDisplayName(this, rule => rule.SelectionFilter));
		}
		return null;
	}

	public string GetBatchConfigurationTypeDisplay()
	{
		// A new command object is created only to read its DisplayName; a rule type outside the
		// four handled cases throws an exception whose message names that value.
		return RuleType switch
		{
			RuleTypes.ParameterSync => new ParameterSyncCommand().DisplayName, 
			RuleTypes.Colorizer => new ColorizeParametersCommand().DisplayName, 
			RuleTypes.Workset => new WorksetManagerCommand().DisplayName, 
			RuleTypes.Macro => new MacroExecutionCommand().DisplayName, 
			_ => throw new Exception(string.Concat("Unhandled ", "RuleType", " ", RuleType)), 
		};
	}

	/// <summary>
	/// The candidates are not consulted; the result comes from ColumnPresenter's default
	/// dependencies for this rule.
	/// </summary>
	public IEnumerable<(Type configType, string name)> GetDependencies(IBatchableConfiguration[] candidates)
	{
		return ColumnPresenter.GetDefaultDependencies(this);
	}
}
