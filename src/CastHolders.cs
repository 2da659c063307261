/*
 * Small static helpers that each wrap one operation, such as a direct cast from object, an `as`
 * cast, making a typed array of a given length, reading a runtime type handle or clearing a
 * nullable value. Direct casts throw InvalidCastException when the object has another type, while
 * `as` casts return null instead. The classes do not call each other, and the static
 * ConnectorEnumerator field is the only state kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Media.Imaging;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
internal sealed class ValueRecordCasts
{
    /// <summary>
    /// A non-null object of any other type makes this cast throw InvalidCastException.
    /// </summary>
    internal static ValueRecord CastToValueRecord(object value) => (ValueRecord)value;
}

internal sealed class FabricationCompareTypeArrays
{
    /// <summary>
    /// Every element starts as null, and a negative length throws OverflowException.
    /// </summary>
    internal static FabricationPartCompareType[] NewFabricationCompareTypeArray(int length) => new FabricationPartCompareType[length];
}

internal sealed class EventInfoCasts
{
    internal static EventInfo CastToEventInfo(object value) => (EventInfo)value;
}

internal sealed class ExportOptionsCasts
{
    internal static ExportOptions CastToExportOptions(object value) => (ExportOptions)value;
}

internal sealed class ComboBoxCasts
{
    /// <summary>
    /// Returns null both for null input and for an object of another type, so a caller cannot tell
    /// these two cases apart.
    /// </summary>
    internal static System.Windows.Forms.ComboBox TryCastToComboBox(object value) => value as System.Windows.Forms.ComboBox;
}

internal sealed class DuctTypeCasts
{
    internal static DuctType TryCastToDuctType(object value) => value as DuctType;
}

internal sealed class ValueTupleArrays
{
    /// <summary>
    /// Each slot starts as (null, null, null) until a caller fills it.
    /// </summary>
    internal static (IEnumerable<ExportSetting>, GridView, string)[] NewValueTupleArray(int length) => new (IEnumerable<ExportSetting>, GridView, string)[length];
}

internal sealed class ExpressionArrays
{
    internal static Expression[] NewExpressionArray(int length) => new Expression[length];
}

internal sealed class ActionCasts
{
    /// <summary>
    /// Delegate casts need the exact delegate type, so another delegate with the same signature,
    /// such as ThreadStart, still throws.
    /// </summary>
    internal static Action CastToAction(object value) => (Action)value;
}

internal sealed class ScheduleEntryArrays
{
    internal static ScheduleEntry[] NewScheduleEntryArray(int length) => new ScheduleEntry[length];
}

internal sealed class CheckButtonCasts
{
    internal static CheckButton CastToCheckButton(object value) => (CheckButton)value;
}

internal sealed class DocumentCasts
{
    internal static Document CastToDocument(object value) => (Document)value;
}

internal sealed class FamilyInstanceCasts
{
    internal static FamilyInstance CastToFamilyInstance(object value) => (FamilyInstance)value;
}

internal sealed class DictionaryCasts
{
    /// <summary>
    /// Casts to the non-generic IDictionary, which Dictionary&lt;TKey, TValue&gt; and Hashtable
    /// both implement.
    /// </summary>
    internal static IDictionary CastToDictionary(object value) => (IDictionary)value;
}

internal sealed class ButtonEditCasts
{
    internal static ButtonEdit CastToButtonEdit(object value) => (ButtonEdit)value;
}

internal sealed class DataSetTypeHandles
{
    /// <summary>
    /// Type.GetTypeFromHandle turns this handle back into the DataSet Type.
    /// </summary>
    internal static RuntimeTypeHandle GetDataSetTypeHandle() => typeof(DataSet).TypeHandle;
}

internal sealed class ConnectorEnumeratorHolder
{
    /// <summary>
    /// The static field holds one enumerator for every caller, starts as null and keeps its value
    /// until it is reassigned.
    /// </summary>
    internal static IEnumerator<Connector> ConnectorEnumerator;
}

internal sealed class ParameterEntryArrays
{
    internal static ParameterEntry[] NewParameterEntryArray(int length) => new ParameterEntry[length];
}

internal sealed class RegexOptionsResetters
{
    /// <summary>
    /// Clears the value to null, so HasValue becomes false; it does not set RegexOptions.None.
    /// </summary>
    internal static void ResetNullableRegexOptions(ref RegexOptions? value) => value = default;
}

internal sealed class RevitLinkInstanceCasts
{
    internal static RevitLinkInstance TryCastToRevitLinkInstance(object value) => value as RevitLinkInstance;
}

internal sealed class ByteMatrixCasts
{
    /// <summary>
    /// Only a rectangular two-dimensional byte array passes this cast, so a jagged byte[][] or a
    /// flat byte[] throws.
    /// </summary>
    internal static byte[,] CastToByteMatrix(object value) => (byte[,])value;
}

internal sealed class MethodInfoCasts
{
    internal static MethodInfo CastToMethodInfo(object value) => (MethodInfo)value;
}

internal sealed class RibbonItemTypeHandles
{
    internal static RuntimeTypeHandle GetRibbonItemTypeHandle() => typeof(Autodesk.Windows.RibbonItem).TypeHandle;
}

internal sealed class ArrayCasts
{
    /// <summary>
    /// Accepts an array of any rank or element type, for example int[] or string[,].
    /// </summary>
    internal static Array CastToArray(object value) => (Array)value;
}

internal sealed class BoolArrays
{
    /// <summary>
    /// All elements start as false.
    /// </summary>
    internal static bool[] NewBoolArray(int length) => new bool[length];
}

internal sealed class BitmapSourceCasts
{
    internal static BitmapSource CastToBitmapSource(object value) => (BitmapSource)value;
}

internal sealed class DataTableCasts
{
    internal static DataTable CastToDataTable(object value) => (DataTable)value;
}

internal sealed class AddingNewEventHandlerCasts
{
    /// <summary>
    /// A handler of another delegate type with the same signature still fails this cast.
    /// </summary>
    internal static AddingNewEventHandler CastToAddingNewEventHandler(object value) => (AddingNewEventHandler)value;
}

internal sealed class XyzArrays
{
    /// <summary>
    /// Entries start as null references, not as zero points, so each one must be set before it is
    /// read.
    /// </summary>
    internal static XYZ[] NewXyzArray(int length) => new XYZ[length];
}

internal sealed class ParseExceptionCasts
{
    internal static System.Management.Automation.ParseException TryCastToParseException(object value) => value as System.Management.Automation.ParseException;
}

internal sealed class ViewScheduleCasts
{
    internal static ViewSchedule TryCastToViewSchedule(object value) => value as ViewSchedule;
}

internal sealed class ModelTextCasts
{
    internal static ModelText TryCastToModelText(object value) => value as ModelText;
}

internal sealed class SegmentInfoCasts
{
    internal static SegmentInfo TryCastToSegmentInfo(object value) => value as SegmentInfo;
}

internal sealed class FlexPipeCasts
{
    internal static FlexPipe TryCastToFlexPipe(object value) => value as FlexPipe;
}

internal sealed class ParameterInfoCasts
{
    internal static ParameterInfo TryCastToParameterInfo(object value) => value as ParameterInfo;
}

internal sealed class FieldInfoCasts
{
    internal static FieldInfo CastToFieldInfo(object value) => (FieldInfo)value;
}

internal sealed class LocationPointCasts
{
    internal static LocationPoint CastToLocationPoint(object value) => (LocationPoint)value;
}
}
