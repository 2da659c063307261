/*
 * Describes a named, colored status that can be XML-serialized and validated. Its ChangeTracker is
 * built with GetValidationError as the callback, and that method reports a missing name.
 */
using alleBex.Core.Extensions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Xml.Serialization;

#nullable disable
namespace alleBex.Core.Revit.UI
{
  [EditorBrowsable(EditorBrowsableState.Never)]
  [Serializable]
  public class StatusDefinition : IStatusItem, IValidatable
  {
    [field: NonSerialized]
    private readonly ChangeTracker StatusTracker;

    public StatusDefinition() => this.StatusTracker = new ChangeTracker(true, (Func<string>) (() => this.GetValidationError()));

    public virtual string Name { get; set; }

    /// <summary>
    /// String form of Color for XML serialization, because Color itself is XmlIgnore. The setter
    /// converts the string back through ColorConvert.
    /// </summary>
    public string ColorValue
    {
      get => ColorConvert.ToString(this.Color);
      set => this.Color = ColorConvert.ToColor(value);
    }

    [XmlIgnore]
    public Color Color { get; set; } = Color.Empty;

    public ChangeTracker StatusInfo => this.StatusTracker;

    string IStatusItem.StatusName => this.Name;

    Color IStatusItem.StatusColor => this.Color;

    protected virtual string GetValidationError()
    {
      if (String.IsNullOrEmpty(this.Name))
      {
        string error = "";
        StatusDefinition status = this;
        // When Name is null or empty, the error text is the Name property's name from
        // GetPropertyName. A null result means the status is valid.
        return string.Concat(error, GridBuilderFactory.GetPropertyName<StatusDefinition, string>(status, (Expression<Func<StatusDefinition, string>>) (item => item.Name)));
      }
      return (string) null;
    }
  }
}
