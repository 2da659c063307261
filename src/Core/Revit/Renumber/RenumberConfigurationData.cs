using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Renumber;

/// <summary>
///     A representation of auto numbering configuration data
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
[Serializable]
public sealed class RenumberConfigurationData : ConfigurationDataBase
{
    /// <summary>
    ///     Gets and sets the separator
    /// </summary>
    public string Separator { get; set; } = "|";

    /// <summary>
    ///     Gets and sets the rules
    /// </summary>
    public RenumberConfigurationRulesData[] RenumberRules { get; set; } = Array.Empty<RenumberConfigurationRulesData>();

    /// <summary>
    ///     Gets the rules in order by order and then name
    /// </summary>
    public IEnumerable<RenumberConfigurationRulesData> ProcessingRules => RenumberRules.OrderBy(item => item.Order).ThenBy(item => item.Name ?? "");
    
    /// <summary>
    /// Parsed from the literal on every read, so the value never varies between reads; keep the
    /// literal unchanged so the same schema identity is always reported.
    /// </summary>
    internal override Guid RevitStorageSchemaGuid => new("{56EE2CB7-E46D-44D8-AF21-75D9C91E2E99}");
    internal override string RevitFieldName => "alleBexAutoNumbering";
    internal override bool IsUserSpecific => false;

    internal override StorageSchema CreateStorageSchema() =>
        HarborHolder.Get();

    internal override string DefaultConfigurationData
    {
        get
        {
            // The bundled defaults are reopened and reread on every access, because nothing here
            // caches the text.
            return ResourceLoader2.ReadText(
                ResourceLoader2.OpenResource(IconResourceNames.GetAssembly(), "RenumberConfigurationDefaults"));
        }
    }
}
