/*
 * Pairs a Revit Connector with a double parameter and gives the pair value semantics: equality,
 * hashing, text form, cloning and deconstruction. Equality and hashing both combine the
 * EqualityContract type, the connector and the parameter. ToString hands the member text to
 * PrintMembers, and Clone goes through the protected copy constructor.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.Attributes;
using Document = Autodesk.Revit.DB.Document;
using Autodesk.Revit.DB.Architecture;
namespace alleBex
{
  internal sealed class ConnectorParameter : 
    IEquatable<ConnectorParameter>
  {
    private Connector connector;
    private double parameter;

    public ConnectorParameter(
      Connector connector,
      double parameter)
    {
      this.connector = connector;
      this.parameter = parameter;
    }

    /// <summary>
    /// Shallow copy: the new instance refers to the same Connector object and copies the parameter
    /// value.
    /// </summary>
    protected ConnectorParameter(
      ConnectorParameter original)
    {
      this.connector = original.connector;
      this.parameter = original.parameter;
    }

    /// <summary>
    /// Type token that Equals compares and GetHashCode mixes in alongside the two fields.
    /// </summary>
    protected Type EqualityContract
    {
      get
      {
        return AssemblyLookup.Call(UnnamedTypeHandleHolder.GetTypeHandle());
      }
    }

    public Connector Connector
    {
      get
      {
        return this.connector;
      }
      // Both properties are settable. Changing either after the instance is stored in a hash-based
      // collection changes its hash code, so the collection may no longer find it.
      set
      {
        this.connector = value;
      }
    }

    public double Parameter
    {
      get
      {
        return this.parameter;
      }
      set
      {
        this.parameter = value;
      }
    }

    public override string ToString()
    {
      StringBuilder stringBuilder = SelfHolder021.Call();
      stringBuilder.Append(ResourceStrings.GetString(152434));
      stringBuilder.Append(ResourceStrings.GetString(25945));
      // PrintMembers returns a flag saying whether member text was written, and only then is the
      // extra character added before the closing one.
      if (this.PrintMembers(stringBuilder))
        stringBuilder.Append((char)StateCodes.GetConstant(31068));
      stringBuilder.Append((char)StateCodes.GetConstant(31072));
      return stringBuilder.ToString();
    }

    protected bool PrintMembers(StringBuilder builder)
    {
      // Writes a label and value for the connector, then for the parameter, reading them through
      // the same accessors that Deconstruct uses.
      Holder043.Call();
      builder.Append(ResourceStrings.GetString(152469));
      builder.Append(DriftCrate.Call(this));
      builder.Append(ResourceStrings.GetString(152494));
      builder.Append(ParameterReader.Call(this).ToString());
      return StateCodes.GetConstant(31076) != 0;
    }

    public static bool operator !=(
      ConnectorParameter left,
      ConnectorParameter right)
    {
      return (ComparableValueHelper.AreEqual(left, right) ? 1 : 0) == StateCodes.GetConstant(31080);
    }

    public static bool operator ==(
      ConnectorParameter left,
      ConnectorParameter right)
    {
      // The same reference, including both sides null, takes the fast path. A null left with a
      // non-null right returns a fixed code without calling the comparison.
      if (!ReferenceEquals(left, right))
      {
        if (!ReferenceEquals(left, null))
          return SlotHolder843.Invoke(left, right);
        return StateCodes.GetConstant(31084) != 0;
      }
      return StateCodes.GetConstant(31088) != 0;
    }

    public override int GetHashCode()
    {
      int hash = EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract);
      // Mixes contract, connector and parameter in that order, multiplying the running value by a
      // constant at each step, so the field order affects the result.
      return (hash * StateCodes.GetConstant(31092) + EqualityComparer<Connector>.Default.GetHashCode(this.connector)) * StateCodes.GetConstant(31096) + EqualityComparer<double>.Default.GetHashCode(this.parameter);
    }

    public override bool Equals(object obj)
    {
      return SlotHolder843.Invoke(this, ParameterRecordCaster.AsParameterRecord(obj));
    }

    public bool Equals(ConnectorParameter other)
    {
      if (!ReferenceEquals(this, other))
      {
        // The connector uses its default equality comparer and the parameter uses double's. Under
        // that comparer NaN equals NaN and no tolerance applies, so 1.0 and 1.0000001 differ.
        if (!ReferenceEquals(other, null) && SelfHolder0974.Call(this.EqualityContract, other.EqualityContract) && EqualityComparer<Connector>.Default.Equals(this.connector, other.connector))
          return EqualityComparer<double>.Default.Equals(this.parameter, other.parameter);
        return StateCodes.GetConstant(31100) != 0;
      }
      return StateCodes.GetConstant(31104) != 0;
    }

    /// <summary>
    /// The clone is a separate wrapper, but it shares the Connector held by the original.
    /// </summary>
    public ConnectorParameter Clone()
    {
      return new ConnectorParameter(this);
    }

    public void Deconstruct(out Connector connector, out double parameter)
    {
      connector = DriftCrate.Call(this);
      parameter = ParameterReader.Call(this);
    }
  }
}
