/*
 * Registers a Revit updater that reacts when family instances matching a combined element filter
 * change, and then post-processes those instances. TryStart builds the filter, registers the
 * updater through a fluent builder and attaches a shared static handler to its Updating event. On
 * each run, the handler reads every changed instance once into a (item, origin, flag) tuple. It
 * then makes three passes over that array. One pass writes a text parameter, one updates instances
 * by elbow angle, and one hands a subset to the elbow processing together with the active
 * document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
  internal sealed partial class FamilyFilterUpdaterApp : IAddinLifecycle
  {
    public bool TryStart(UIControlledApplication application)
    {
      // The array length and both slot indexes come from StateCodes, so they must agree or the
      // assignments below throw IndexOutOfRangeException.
      ElementFilter[] elementFilterArray = ElementFilterArrayFactory.CreateArray(StateCodes.GetConstant(53556));
      elementFilterArray[StateCodes.GetConstant(53560)] = StaticHolder1032.Create(StateCodes.GetConstant(53564) != 0);
      elementFilterArray[StateCodes.GetConstant(53568)] = Tokenizer.Create((BuiltInCategory) StateCodes.GetConstant(53572));
      // The two filters are combined with logical AND, so an element must pass both to trigger the
      // updater.
      LogicalAndFilter filter = SelfHolder121.Create(elementFilterArray);

      // Both triggers share one filter and differ only in their change type, so the updater fires
      // on either kind of change to the same elements.
      ParameterPushUpdater op = new UpdaterTriggerBuilder()
        .WithPriority((ChangePriority) StateCodes.GetConstant(53576))
        .AddTrigger(new ArrayItem(filter, SentinelHolder069.Create()))
        .AddTrigger(new ArrayItem(filter, ChangeTypeHolder.Create()))
        .WithName(ResourceStrings.GetString(254929))
        .WithKey(SlotHolder77.Create())
        .WithOwner(SingletonHolder0284.Create())
        .Register();

      // The handler delegate is created once and kept in a static field, so later calls attach the
      // same delegate instance.
      EventHandler<UpdaterData> handler = UpdateHandlerHolder.UpdateHandler;
      if (handler == null)
      {
        handler = new EventHandler<UpdaterData>(OnUpdaterExecuted);
        UpdateHandlerHolder.UpdateHandler = handler;
      }
      // The handler is attached to this newly registered updater, so each successful TryStart call
      // wires up its own updater.
      op.Updating += handler;
      // The return value comes from StateCodes rather than from the registration steps above.
      return StateCodes.GetConstant(53580) != 0;
    }

    public void Stop(UIControlledApplication application)
    {
    }

    /// <summary>
    /// A fresh UpdateContext is created per run, so Data belongs to this single invocation.
    /// </summary>
    private static void OnUpdaterExecuted(object sender, UpdaterData data)
    {
      UpdateContext context = new UpdateContext();
      context.Data = data;

      // Only changed elements of type FamilyInstance are read, and IsTargetType narrows them
      // further before any parameters are read.
      IEnumerable<FamilyInstance> instances = ConnectorFilters.GetChangedElements<FamilyInstance>(context.Data)
        .Where(DelegateCache.PreFilter ?? (DelegateCache.PreFilter = DelegateCache.Instance.IsTargetType));

      // ToArray materialises the tuples, so BuildTuple reads parameters once per instance even
      // though three queries reuse the array.
      Func<FamilyInstance, (FamilyInstance item, ToggleState origin, bool flag)> selector = DelegateCache.ToTupleSelector;
      if (selector == null)
      {
        selector = new Func<FamilyInstance, (FamilyInstance item, ToggleState origin, bool flag)>(DelegateCache.Instance.BuildTuple);
        DelegateCache.ToTupleSelector = selector;
      }
      (FamilyInstance item, ToggleState origin, bool flag)[] elementOriginArray = instances.Select(selector).ToArray();

      // First pass: instances whose origin equals a StateCodes value get their text parameter
      // rewritten.
      IEnumerable<FamilyInstance> flagged = elementOriginArray
        .Where(DelegateCache.FlaggedFilter ?? (DelegateCache.FlaggedFilter = DelegateCache.Instance.IsFlagged))
        .Select(DelegateCache.InstanceSelector ?? (DelegateCache.InstanceSelector = DelegateCache.Instance.GetInstance));
      SequenceHelpers.ForEach<FamilyInstance>(flagged, new Action<FamilyInstance>(context.UpdateMarkParameter));

      // Second pass: an entry needs both flag set and the elbow-angle test passing.
      IEnumerable<FamilyInstance> marked = elementOriginArray
        .Where(DelegateCache.MarkedFilter ?? (DelegateCache.MarkedFilter = DelegateCache.Instance.IsMarked))
        .Where(DelegateCache.ShortNameFilter ?? (DelegateCache.ShortNameFilter = DelegateCache.Instance.HasShortName))
        .Select(DelegateCache.FirstInstanceSelector ?? (DelegateCache.FirstInstanceSelector = DelegateCache.Instance.GetFamilyInstance));
      SequenceHelpers.ForEach<FamilyInstance>(marked, new Action<FamilyInstance>(context.UpdateFlaggedInstance));

      // Third pass: the selected entries go to ConduitElbowCalculator with the document from the
      // updater data.
      IEnumerable<FamilyInstance> remaining = elementOriginArray
        .Where(DelegateCache.FlaggedOrMarkedFilter ?? (DelegateCache.FlaggedOrMarkedFilter = DelegateCache.Instance.IsFlaggedOrMarked))
        .Select(DelegateCache.ItemInstanceSelector ?? (DelegateCache.ItemInstanceSelector = DelegateCache.Instance.GetInstanceItem));
      ConduitElbowCalculator.ProcessElbows(DocumentAccessor.Invoke(context.Data), remaining);
    }

    [Serializable]
    private sealed class DelegateCache
    {
      /// <summary>
      /// The static fields cache lazily created delegates bound to Instance, so each lambda target
      /// is allocated only on first use.
      /// </summary>
      public static readonly DelegateCache Instance;
      public static Func<FamilyInstance, bool> PreFilter;
      public static Func<FamilyInstance, (FamilyInstance item, ToggleState origin, bool flag)> ToTupleSelector;
      public static Func<(FamilyInstance item, ToggleState origin, bool flag), bool> FlaggedFilter;
      public static Func<(FamilyInstance item, ToggleState origin, bool flag), FamilyInstance> InstanceSelector;
      public static Func<(FamilyInstance item, ToggleState origin, bool flag), bool> MarkedFilter;
      public static Func<(FamilyInstance item, ToggleState origin, bool flag), bool> ShortNameFilter;
      public static Func<(FamilyInstance item, ToggleState origin, bool flag), FamilyInstance> FirstInstanceSelector;
      public static Func<(FamilyInstance item, ToggleState origin, bool flag), bool> FlaggedOrMarkedFilter;
      public static Func<(FamilyInstance item, ToggleState origin, bool flag), FamilyInstance> ItemInstanceSelector;

      static DelegateCache()
      {
        Instance = new DelegateCache();
      }

      /// <summary>
      /// This is a reference comparison against a shared value, not a value-equality check.
      /// </summary>
      internal bool IsTargetType(FamilyInstance instance)
      {
        return (object) DadoHolder.Invoke(instance) == (object) ElementHolder.ElementValue;
      }

      internal (FamilyInstance item, ToggleState origin, bool flag) BuildTuple(FamilyInstance instance)
      {
        FamilyInstance familyInstance = instance;
        // A missing parameter value becomes "", so TextUtilities.AreEqual always receives a
        // non-null string.
        string y = ConnectorFilters.GetParameterValue<string>((Element) instance, ResourceStrings.GetString(57258), (string) null, (ParameterScope) (byte) StateCodes.GetConstant(129772));
        if (y == null)
        {
          y = "";
        }
        // The match result picks one of two StateCodes values as the origin, so origin is not
        // restricted to the declared enum members.
        ToggleState origin = (ToggleState) (TextUtilities.AreEqual(y, ResourceStrings.GetString(258736)) ? StateCodes.GetConstant(129780) : StateCodes.GetConstant(129776));
        // flag is the result of PiHolder applied to the instance's type name and a resource
        // string.
        return (familyInstance, origin, PiHolder.Invoke(ConnectorFilters.GetTypeName(instance), ResourceStrings.GetString(258693)));
      }

      internal bool IsFlagged((FamilyInstance item, ToggleState origin, bool flag) entry)
      {
        return (int) entry.origin == StateCodes.GetConstant(129784);
      }

      internal FamilyInstance GetInstance((FamilyInstance item, ToggleState origin, bool flag) entry)
      {
        return entry.item;
      }

      internal bool IsMarked((FamilyInstance item, ToggleState origin, bool flag) entry)
      {
        return entry.flag;
      }

      internal bool HasShortName((FamilyInstance item, ToggleState origin, bool flag) entry)
      {
        // The comparison becomes 0 or 1 and is then checked against a constant, so a single
        // constant chooses whether angles below or at/above the threshold pass.
        return (ConduitElbowCalculator.GetElbowAngle(entry.item) < StateCodes.GetConstant(129788) ? 1 : 0) == StateCodes.GetConstant(129792);
      }

      internal FamilyInstance GetFamilyInstance((FamilyInstance item, ToggleState origin, bool flag) entry)
      {
        return entry.item;
      }

      /// <summary>
      /// When origin differs from the constant, only flag decides the result; when it matches, a
      /// second constant decides for every such entry.
      /// </summary>
      internal bool IsFlaggedOrMarked((FamilyInstance item, ToggleState origin, bool flag) entry)
      {
        if ((int) entry.origin != StateCodes.GetConstant(129796))
        {
          return entry.flag;
        }
        return StateCodes.GetConstant(129800) != 0;
      }

      internal FamilyInstance GetInstanceItem((FamilyInstance item, ToggleState origin, bool flag) entry)
      {
        return entry.item;
      }
    }

    private sealed partial class UpdateContext
    {
      /// <summary>
      /// The updater data for the current run, assigned right after construction and read by the
      /// methods below.
      /// </summary>
      public UpdaterData Data;

      /// <summary>
      /// Converts the length with the document's settings and then runs two string transforms, the
      /// first taking two chars and the second taking two resource strings.
      /// </summary>
      internal string FormatLength(double length)
      {
        return InstanceHolder07410.Invoke(InstanceHolder0929.Invoke(ConnectorFilters.CompareSizeValue(length, DocumentAccessor.Invoke(this.Data), StateHolder79.Create(), StateCodes.GetConstant(129804) != 0), (char) StateCodes.GetConstant(129808), (char) StateCodes.GetConstant(129812)), ResourceStrings.GetString(2531), ResourceStrings.GetString(255075));
      }

      internal void UpdateMarkParameter(FamilyInstance instance)
      {
        // A null built-in parameter value is replaced by "" and used as the comment text.
        string y = SingletonHolder06810.Invoke(CamelCaseNaming.Invoke(StateHolder1152.Invoke(instance), (BuiltInParameter) StateCodes.GetConstant(129816)));
        if (y == null)
        {
          y = "";
        }
        string comment = y;
        // Joins the formatted size, a resource string and the comment into the string value that
        // is written next.
        string stringValue = InstanceHolder723.Invoke(Holder1053.Create(this.FormatLength(ConnectorFilters.GetSizeOrConnectorValue(instance, StateCodes.GetConstant(129820) != 0, StateCodes.GetConstant(129824) != 0, StateCodes.GetDouble(129828), StateCodes.GetConstant(129836) != 0)), ResourceStrings.GetString(1836), comment));
        bool flag = ConnectorFilters.SetParameterValue(instance, ResourceStrings.GetString(20284), stringValue, StateCodes.GetConstant(129840) != 0, (ParameterScope) (byte) StateCodes.GetConstant(129844));
      }
    }

    /// <summary>
    /// Static storage that lets the update handler delegate outlive a single TryStart call.
    /// </summary>
    private static class UpdateHandlerHolder
    {
      public static EventHandler<UpdaterData> UpdateHandler;
    }

    /// <summary>
    /// Values cast from StateCodes can fall outside these two names, because the casts are
    /// unchecked.
    /// </summary>
    private enum ToggleState
    {
      Disabled = 0,
      Enabled = 1,
    }
  }
}
