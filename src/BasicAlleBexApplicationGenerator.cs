/*
 * Supplies one-line static helpers that narrow an object to Revit, DevExpress or reflection types,
 * allocate arrays, zero a decimal and fetch the Conduit type handle. None of them keeps state, so
 * they can be called in any order. The as-based helpers return null instead of throwing when the
 * object has another type, so callers must check the result.
 */
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using alleBex.Core;
using System;

namespace alleBex 
{
  internal class ObjectAsRecordCaster
  {
    internal static RecordType AsRecord(
      object value)
    {
      return value as RecordType;
    }
  }
  internal class ObjectAsMemberInfoCaster
  {
    internal static System.Reflection.MemberInfo AsMemberInfo(
      object value)
    {
      return value as System.Reflection.MemberInfo;
    }
  }
  internal class RadioGroupItemArrayFactory
  {
    internal static DevExpress.XtraEditors.Controls.RadioGroupItem[] CreateRadioGroupItemArray(
      int value)
    {
      return new DevExpress.XtraEditors.Controls.RadioGroupItem[value];
    }
  }
  internal class BoolJaggedArrayFactory
  {
    /// <summary>
    /// Only the outer array is allocated and every inner bool[] starts as null, so a size of 3
    /// gives three null rows that must be assigned before indexing.
    /// </summary>
    internal static bool[][] CreateBoolJaggedArray(int value)
    {
      return new bool[value][];
    }
  }
  internal class ObjectAsMechanicalFittingCaster
  {
    internal static MechanicalFitting AsMechanicalFitting(
      object value)
    {
      return value as MechanicalFitting;
    }
  }
  internal class DecimalResetter
  {
    internal static void ResetDecimal(ref decimal value)
    {
      value = default (decimal);
    }
  }
  internal class ConduitTypeHandleProvider
  {
    internal static RuntimeTypeHandle GetConduitTypeHandle()
    {
      return typeof (Conduit).TypeHandle;
    }
  }
  internal class ObjectAsComboBoxCaster
  {
    internal static DevExpress.XtraEditors.ComboBoxEdit AsComboBoxEdit(
      object value)
    {
      return value as DevExpress.XtraEditors.ComboBoxEdit;
    }
  }
}
