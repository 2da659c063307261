/*
 * Reads and writes a set of named parameters on a Revit Element for one cable run. The internal
 * constructor reads fifteen parameter values, text and double, from an element and hands each one,
 * with the new instance, to a delegate's Invoke. LoadFrom works the other way: it gets values by
 * passing this instance to delegates and writes fourteen parameters onto an element, unless that
 * element has connectors. Both directions find each parameter by a ResourceStrings key plus a
 * ParameterScope cast from a StateCodes constant, and they use the same keys (271402 is read first
 * and written first). The properties only wrap private fields.
 */
using Autodesk.Revit.DB;
using alleBex.Automation.Talnelia.Code.DbProcessing;
using alleBex.Automation.Talnelia.Code.Exceptions;
using torraVex.Resources.Code.DbProcessing.Snapshotting;
using torraVex.Resources.Code.DbProcessing.Snapshotting.Models.Categories;
using System;
using System.Text;
using static Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
  /// <summary>
  /// The properties are a plain mutable record with no checks, so null text and any double,
  /// including negative values or NaN, are stored as given.
  /// </summary>
  class CableRun
  {
    /// <summary>
    /// Leaves every text field null, every double at 0 and SourceElement null; the element
    /// constructor chains here first.
    /// </summary>
    public CableRun()
    {
    }

    internal CableRun(Element element) 
      : this()
    {
      // A null element gives an empty run, because the early return skips both storing the element
      // and every parameter read, so SourceElement stays null.
      if (element == null)
      {
        return;
      }
      // This is the only place the readonly sourceElement is set, so it always refers to the
      // element the reads below came from.
      this.sourceElement = element;

      // Each read names a parameter by a ResourceStrings key and a scope cast from a StateCodes
      // constant. The third argument has the read's type: null for text, a StateCodes double for
      // numbers. The result goes, together with this instance, to a delegate's Invoke. If a read
      // throws partway through, the caller gets no instance.
      InstanceHolder213.Invoke(this, ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(271402), (string)null, (ParameterScope)StateCodes.GetConstant(64760)));
      SlotHolder74.Invoke(this, ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(274710), (string)null, (ParameterScope)StateCodes.GetConstant(64764)));
      InstanceHolder0214.Invoke(this, ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(275924), (string)null, (ParameterScope)StateCodes.GetConstant(64768)));
      SingletonHolder04910.Invoke(this, ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(275967), (string)null, (ParameterScope)StateCodes.GetConstant(64772)));
      InstanceHolder06310.Invoke(this, ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(274749), (string)null, (ParameterScope)StateCodes.GetConstant(64776)));
      SprinklerLayoutCache.Invoke(this, ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(276010), (string)null, (ParameterScope)StateCodes.GetConstant(64780)));
      Sentinel052.Invoke(this, ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(274669), (string)null, (ParameterScope)StateCodes.GetConstant(64784)));
      // This is the first of four double reads (keys 274841, 276055, 276296 and 276116). Their
      // third argument comes from StateCodes.GetDouble rather than being null.
      NodeCrate.Invoke(this, ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(274841), StateCodes.GetDouble(64788), (ParameterScope)StateCodes.GetConstant(64796)));
      TypeLoader.Invoke(this, ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(274878), (string)null, (ParameterScope)StateCodes.GetConstant(64800)));
      StateHolder782.Invoke(this, ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(276055), StateCodes.GetDouble(64804), (ParameterScope)StateCodes.GetConstant(64812)));
      InstanceHolder04210.Invoke(this, ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(276296), StateCodes.GetDouble(64816), (ParameterScope)StateCodes.GetConstant(64824)));
      BoronHolder.Invoke(this, ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(276116), StateCodes.GetDouble(64828), (ParameterScope)StateCodes.GetConstant(64836)));
      InvoiceBuilder.Invoke(this, ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(276177), (string)null, (ParameterScope)StateCodes.GetConstant(64840)));
      InstanceHolder0878.Invoke(this, ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(276216), (string)null, (ParameterScope)StateCodes.GetConstant(64844)));
      InstanceHolder0216.Invoke(this, ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(276253), (string)null, (ParameterScope)StateCodes.GetConstant(64848)));
    }

    /// <summary>
    /// Id, like the other public properties, has no validation and no link back to SourceElement.
    /// Changing it does not touch the element until LoadFrom writes a delegate's value.
    /// </summary>
    public string Id
    {
      get
      {
        return this.id;
      }
      set
      {
        this.id = value;
      }
    }

    public string Start
    {
      get
      {
        return this.start;
      }
      set
      {
        this.start = value;
      }
    }

    /// <summary>
    /// Unlike its neighbours this property is internal, so code outside the assembly can see Start
    /// and FinishId but not StartId.
    /// </summary>
    internal string StartId
    {
      get
      {
        return this.startId;
      }
      set
      {
        this.startId = value;
      }
    }

    public string OwnerId
    {
      get
      {
        return this.ownerId;
      }
      set
      {
        this.ownerId = value;
      }
    }

    public string Finish
    {
      get
      {
        return this.finish;
      }
      set
      {
        this.finish = value;
      }
    }

    public string FinishId
    {
      get
      {
        return this.finishId;
      }
      set
      {
        this.finishId = value;
      }
    }

    public string System
    {
      get
      {
        return this.system;
      }
      set
      {
        this.system = value;
      }
    }

    /// <summary>
    /// The size that LoadFrom writes is taken from the element itself, not from this property, so
    /// setting Size does not change what LoadFrom stores under key 274841.
    /// </summary>
    public double Size
    {
      get
      {
        return this.size;
      }
      set
      {
        this.size = value;
      }
    }

    public string Type
    {
      get
      {
        return this.type;
      }
      set
      {
        this.type = value;
      }
    }

    public double EstimatedLength
    {
      get
      {
        return this.estimatedLength;
      }
      set
      {
        this.estimatedLength = value;
      }
    }

    public double ModeledLength
    {
      get
      {
        return this.modeledLength;
      }
      set
      {
        this.modeledLength = value;
      }
    }

    public double InstalledLength
    {
      get
      {
        return this.installedLength;
      }
      set
      {
        this.installedLength = value;
      }
    }

    public string Notes
    {
      get
      {
        return this.notes;
      }
      set
      {
        this.notes = value;
      }
    }

    public string Feed
    {
      get
      {
        return this.feed;
      }
      set
      {
        this.feed = value;
      }
    }

    public string Circuit
    {
      get
      {
        return this.circuit;
      }
      set
      {
        this.circuit = value;
      }
    }

    /// <summary>
    /// A read-only view of the element given to the constructor. It is null for runs built with the
    /// parameterless constructor or from a null element.
    /// </summary>
    internal Element SourceElement
    {
      get
      {
        return this.sourceElement;
      }
    }

    /// <summary>
    /// Despite its name, this method writes to the element passed in. Each SetParameterValue call
    /// takes a key, a value got by passing this instance to a delegate, a flag and a scope. The
    /// whole write is skipped when ConnectorFilters.HasConnectors reports true.
    /// </summary>
    internal void LoadFrom(Element element)
    {
      // Returning here leaves the element unchanged; no parameter is written.
      if (ConnectorFilters.HasConnectors(element))
      {
        return;
      }
      // The fourth argument is true exactly when its StateCodes constant is nonzero. For example,
      // a constant of 0 gives false and 1 gives true. The text keys are written in the same order
      // the constructor reads them.
      bool idWritten = ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(271402), Dell.Invoke(this), StateCodes.GetConstant(64628) != 0, (ParameterScope)StateCodes.GetConstant(64632));
      ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(274710), StartSaver.Invoke(this), StateCodes.GetConstant(64636) != 0, (ParameterScope)StateCodes.GetConstant(64640));
      ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(275924), GammaHolder3.Invoke(this), StateCodes.GetConstant(64644) != 0, (ParameterScope)StateCodes.GetConstant(64648));
      bool ownerIdWritten = ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(275967), ReviewStampRegistry.Invoke(this), StateCodes.GetConstant(64652) != 0, (ParameterScope)StateCodes.GetConstant(64656));
      bool finishWritten = ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(274749), StaticHolder1252.Invoke(this), StateCodes.GetConstant(64660) != 0, (ParameterScope)StateCodes.GetConstant(64664));
      bool finishIdWritten = ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(276010), SingletonHolder012.Invoke(this), StateCodes.GetConstant(64668) != 0, (ParameterScope)StateCodes.GetConstant(64672));
      bool systemWritten = ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(274669), SelfHolder0263.Invoke(this), StateCodes.GetConstant(64676) != 0, (ParameterScope)StateCodes.GetConstant(64680));
      ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(274878), TypeSaver.Invoke(this), StateCodes.GetConstant(64684) != 0, (ParameterScope)StateCodes.GetConstant(64688));
      // Double results are cast to object before the call, the same way as the values for keys
      // 276116 and 274841 below.
      ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(276055), (object)InstanceHolder08511.Invoke(this), StateCodes.GetConstant(64692) != 0, (ParameterScope)StateCodes.GetConstant(64696));
      bool installedLengthWritten = ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(276116), (object)InstanceHolder06810.Invoke(this), StateCodes.GetConstant(64700) != 0, (ParameterScope)StateCodes.GetConstant(64704));
      ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(276177), StaticHolder135.Invoke(this), StateCodes.GetConstant(64708) != 0, (ParameterScope)StateCodes.GetConstant(64712));
      ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(276216), FeedSaver.Invoke(this), StateCodes.GetConstant(64716) != 0, (ParameterScope)StateCodes.GetConstant(64720));
      bool circuitWritten = ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(276253), SingletonHolder002.Invoke(this), StateCodes.GetConstant(64724) != 0, (ParameterScope)StateCodes.GetConstant(64728));
      // Written last. The value is computed from the element by GetSizeOrConnectorValue, using
      // three flags and a double from StateCodes, rather than from this instance. Key 274841 is
      // the one the constructor reads as a double.
      bool sizeWritten = ConnectorFilters.SetParameterValue(element, ResourceStrings.GetString(274841), (object)ConnectorFilters.GetSizeOrConnectorValue(element, StateCodes.GetConstant(64732) != 0, StateCodes.GetConstant(64736) != 0, StateCodes.GetDouble(64740), StateCodes.GetConstant(64748) != 0), StateCodes.GetConstant(64752) != 0, (ParameterScope)StateCodes.GetConstant(64756));
    }

    /// <summary>
    /// These backing fields are read and written only through the properties above. The constructor
    /// sets none of them directly in the code shown.
    /// </summary>
    private string id;

    private string start;

    private string startId;

    private string ownerId;

    private string finish;

    private string finishId;

    private string system;

    private double size;

    private string type;

    private double estimatedLength;

    private double modeledLength;

    private double installedLength;

    private string notes;

    private string feed;

    private string circuit;

    /// <summary>
    /// Set only by the element constructor. Because it is readonly, a run can never be pointed at
    /// another element after construction.
    /// </summary>
    private readonly Element sourceElement;
  }
}
