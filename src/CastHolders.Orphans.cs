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
internal sealed class ConfigRecordCasts
{
    internal static ConfigRecord TryCastToConfigRecord(object value) => value as ConfigRecord;
}

internal sealed class TimeSpanReaders
{
    internal static TimeSpan ReadValueAsTimeSpan(ValueSource value) => (TimeSpan)value;
}

internal sealed class ComparableKeyComparers
{
    internal static bool AreEqualComparableKeys(ComparableKey value, ComparableKey b) => value == b;
}

internal sealed class NullableLongReaders
{
    internal static long? ReadNullableLong(ValueSource value) => (long?)value;
}

internal sealed class ItemHandlerCasts
{
    internal static ConnectorKey TryCastToItemHandler(object value) => value as ConnectorKey;
}

internal sealed class ComparableSlotComparers
{
    internal static bool AreEqualComparableSlots(ComparableSlot value, ComparableSlot b) => value == b;
}

internal sealed class CharReaders
{
    internal static char ReadChar(ValueSource value) => (char)value;
}

internal sealed class BendMappingTryCasts
{
    internal static BendFamilyConfigurationMapping TryCastToBendFamilyConfigurationMapping(object value) => value as BendFamilyConfigurationMapping;
}

internal sealed class ColumnDefinitionArrays
{
    internal static ColumnDefinition2[] NewColumnDefinitionArray(int length) => new ColumnDefinition2[length];
}

internal sealed class NullableCharReaders
{
    internal static char? ReadNullableChar(ValueSource value) => (char?)value;
}

internal sealed class BendMappingCasts
{
    internal static BendFamilyConfigurationMapping CastToBendFamilyConfigurationMapping(object value) => (BendFamilyConfigurationMapping)value;
}

internal sealed class BrowserRowsHolder
{
    internal static BrowserRow[] BrowserRows;
}

internal sealed class ComparableTokenComparers
{
    internal static bool AreEqualComparableTokens(ComparableToken value, ComparableToken b) => value == b;
}

internal sealed class SelectionActionCasts
{
    internal static Action<alleBex.Core.Revit.SelectionFilter.SelectionFilter, Mode> CastToSelectionAction(object value) => (Action<alleBex.Core.Revit.SelectionFilter.SelectionFilter, Mode>)value;
}
}
