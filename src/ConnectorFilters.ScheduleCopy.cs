/*
 * Copies a schedule's setup onto another schedule, and creates a duplicate schedule that receives
 * that copy. CopyScheduleDefinition first transfers definition-level settings. It then walks the
 * source fields, creating or reusing a target field for each one it keeps and recording
 * source-to-target field ids in a ScheduleSortContext. That map is the state the later steps
 * share: sort/group entries and filters are rebuilt only through it, so the field pass must run
 * first. DuplicateSchedule creates the new view, prepares it, and runs the definition copy between
 * its own setup calls.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// Rebuilds the fields, sort/group entries and filters of source inside target. Field ids
        /// differ between the two schedules, so every later step translates ids through
        /// context.FieldIdMap rather than reusing source ids.
        /// </summary>
        private static void CopyScheduleDefinition(this Autodesk.Revit.DB.ScheduleDefinition source, Autodesk.Revit.DB.ScheduleDefinition target)
        {
            Autodesk.Revit.DB.ScheduleField newField = default(Autodesk.Revit.DB.ScheduleField);
            Autodesk.Revit.DB.ScheduleFieldId filterFieldId = default(Autodesk.Revit.DB.ScheduleFieldId);
            // The context carries the old-to-new field id map and a cached predicate over it. Both
            // live for this one call only.
            ConnectorFilters.ScheduleSortContext context = new ConnectorFilters.ScheduleSortContext();
            // The flag writes depend on two checks on source. If the first check fails, only a
            // constant flag is written. If the second check fails, the value copy is skipped and
            // the second flag gets a constant instead.
            if (StaticHolder0554.Invoke(source))
            {
                InstanceHolder1010.Invoke(target, StateCodes.GetConstant(84880) != 0);
                SelfHolder0272.Invoke(target, SelfInstanceHolder037.Invoke(source));
                if (SharedHolder076.Invoke(source))
                {
                    DefinitionFlagWriter.Invoke(target, StateCodes.GetConstant(84884) != 0);
                    DefinitionValueWriter.Invoke(target, Sage.Invoke(source));
                }
                else
                {
                    DefinitionFlagWriter.Invoke(target, StateCodes.GetConstant(84888) != 0);
                }
            }
            else
            {
                InstanceHolder1010.Invoke(target, StateCodes.GetConstant(84892) != 0);
            }
            InstanceHolder0507.Invoke(target, MagnoliaHolder.Invoke(source));
            InstanceHolder0387.Invoke(target, Accumulator2.Invoke(source));
            Tag92.Invoke(target, SharedHolder051.Invoke(source));
            SelfHolder118.Invoke(target, SingletonHolder0295.Invoke(source));
            // A fresh map per call, so ids from an earlier copy never leak into this one.
            context.FieldIdMap = SingletonHolder0404.Create();
            // Indexes the target's current fields that pass both cached predicates, keyed by
            // ElementId, so matching source fields can be reused instead of added twice. It is
            // built before the loop, so only fields already present are reusable. ToDictionary
            // throws ArgumentException if two kept fields share an id.
            System.Collections.Generic.Dictionary<Autodesk.Revit.DB.ElementId, Autodesk.Revit.DB.ScheduleField> existingFields = System.Linq.Enumerable.ToDictionary<Autodesk.Revit.DB.ScheduleField, Autodesk.Revit.DB.ElementId, Autodesk.Revit.DB.ScheduleField>(System.Linq.Enumerable.Where<Autodesk.Revit.DB.ScheduleField>(System.Linq.Enumerable.Where<Autodesk.Revit.DB.ScheduleField>(GetScheduleFields(target), ConnectorFilters.DelegateCache.ScheduleFieldIsVisible ?? (ConnectorFilters.DelegateCache.ScheduleFieldIsVisible = new System.Func<Autodesk.Revit.DB.ScheduleField, bool>(ConnectorFilters.DelegateCache.Instance.IsScheduleFieldHidden))), ConnectorFilters.DelegateCache.ScheduleFieldIsHidden ?? (ConnectorFilters.DelegateCache.ScheduleFieldIsHidden = new System.Func<Autodesk.Revit.DB.ScheduleField, bool>(ConnectorFilters.DelegateCache.Instance.IsFieldCalculated))), ConnectorFilters.DelegateCache.ScheduleFieldToId ?? (ConnectorFilters.DelegateCache.ScheduleFieldToId = new System.Func<Autodesk.Revit.DB.ScheduleField, Autodesk.Revit.DB.ElementId>(ConnectorFilters.DelegateCache.Instance.GetScheduleFieldId)), ConnectorFilters.DelegateCache.ScheduleFieldIdentity ?? (ConnectorFilters.DelegateCache.ScheduleFieldIdentity = new System.Func<Autodesk.Revit.DB.ScheduleField, Autodesk.Revit.DB.ScheduleField>(ConnectorFilters.DelegateCache.Instance.PassThroughScheduleField)));
            // The enumerator is released in the finally block even when a field type throws
            // partway through.
            System.Collections.Generic.IEnumerator<Autodesk.Revit.DB.ScheduleField> fieldEnumerator = InstanceHolder07510.Invoke(GetScheduleFields(source));
            try
            {
                while (EnumeratorHelper.MoveNextObject(fieldEnumerator))
                {
                    Autodesk.Revit.DB.ScheduleField field = Tag85.Invoke(fieldEnumerator);
                    // Fields take one of two creation paths: one goes through their
                    // SchedulableField, the other through their ScheduleFieldType.
                    if (StateHolder30.Invoke(field))
                    {
                        Autodesk.Revit.DB.SchedulableField schedulableField = Tag10.Invoke(field);
                        // When the target rejects the schedulable field, the field is skipped
                        // entirely. No properties are copied and no id is mapped, so sort entries
                        // and filters on it are dropped later.
                        if (!SheetHolder063.Invoke(target, schedulableField))
                            continue;
                        // newField is left as written through the ref argument only when both
                        // checks are false and the lookup in existingFields succeeds. In every
                        // other case a new field is added to target.
                        if (SingletonHolder0648.Invoke(field) || (StaticHolder723.Invoke(field) || !DeltaHolder2.Invoke(existingFields, SingletonHolder03210.Invoke(field), ref newField)))
                        {
                            newField = StaticHolder086.Invoke(target, schedulableField);
                        }
                    }
                    else
                    {
                        // Types 5 and 6 are skipped like rejected fields, with no map entry. Type
                        // 3 and any value outside the listed cases reach default and throw,
                        // leaving target with the fields already added.
                        switch (FieldTypeReader.Invoke(field))
                        {
                            case ((Autodesk.Revit.DB.ScheduleFieldType)5):
                                continue;
                            case ((Autodesk.Revit.DB.ScheduleFieldType)6):
                                continue;
                            case ((Autodesk.Revit.DB.ScheduleFieldType)0):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)1):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)2):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)4):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)7):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)8):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)9):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)10):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)11):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)12):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)13):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)14):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)15):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)16):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)17):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)18):
                            case ((Autodesk.Revit.DB.ScheduleFieldType)19):
                                // These types are recreated from their type and the source field's
                                // ElementId alone.
                                newField = StaticHolder069.Invoke(target, FieldTypeReader.Invoke(field), SingletonHolder03210.Invoke(field));
                                break;
                            case ((Autodesk.Revit.DB.ScheduleFieldType)20):
                                // Type 20 also receives the target's current field count, which
                                // grows as fields are added. For example, if target already holds
                                // 4 fields when this one is reached, 4 is passed.
                                newField = SingletonHolder02410.Invoke(target, Holder123.Invoke(field), StaticHolder0718.Invoke(field), ScheduleFieldCount.Invoke(target));
                                break;
                            default:
                                throw ExceptionFactory.CreateNotSupported();
                        }
                    }
                    // From here on, the same property copies apply to both reused and newly
                    // created fields.
                    FieldPropertyWriter.Invoke(newField, StaticHolder326.Invoke(field));
                    // This write happens only when both checks on the new field hold; otherwise
                    // the source value is not carried over.
                    if (InkPalette.Invoke(newField))
                    {
                        if (InstanceHolder0347.Invoke(newField))
                        {
                            StaticHolder286.Invoke(newField, SentinelHolder077.Invoke(field));
                        }
                    }
                    SingletonHolder88.Invoke(newField, StaticProbe.Invoke(field));
                    SelfHolder0434.Invoke(newField, WispEmblem.Invoke(field));
                    Holder1034.Invoke(newField, FieldPropertyReader.Invoke(field));
                    LevelDatumRegistry.Invoke(newField, SingletonHolder503.Invoke(field));
                    SingletonHolder0509.Invoke(newField, StateHolder125.Invoke(field));
                    StaticHolder0884.Invoke(newField, StateHolder1082.Invoke(field));
                    // Records the source field id against the target field id. Sort entries and
                    // filters look up this map, so any field that reached `continue` has no entry.
                    RecordMapper2.Invoke(context.FieldIdMap, SingletonHolder0944.Invoke(field), SingletonHolder0944.Invoke(newField));
                }
            }
            finally
            {
                if (fieldEnumerator != null)
                    DisposeHelper.DisposeObject(fieldEnumerator);
            }
            System.Collections.Generic.IList<Autodesk.Revit.DB.ScheduleSortGroupField> sortGroupFields = Holder1122.Invoke(source);
            System.Func<Autodesk.Revit.DB.ScheduleSortGroupField, bool> sortPredicate = context.SortGroupPredicate;
            if (sortPredicate == null)
            {
                // The predicate is context.ContainsField, which runs against the same context that
                // owns FieldIdMap. It is cached on the context so the delegate is created once per
                // call.
                sortPredicate = context.SortGroupPredicate = new System.Func<Autodesk.Revit.DB.ScheduleSortGroupField, bool>(context.ContainsField);
            }
            {
                System.Collections.Generic.IEnumerator<Autodesk.Revit.DB.ScheduleSortGroupField> sortEnumerator = StateHolder1182.Invoke(System.Linq.Enumerable.Where<Autodesk.Revit.DB.ScheduleSortGroupField>(sortGroupFields, sortPredicate));
                try
                {
                    while (EnumeratorHelper.MoveNextObject(sortEnumerator))
                    {
                        Autodesk.Revit.DB.ScheduleSortGroupField sortField = TypeHolder128.Invoke(sortEnumerator);
                        // The new entry is built from the source entry's field id translated
                        // through FieldIdMap, plus one further value read from the source entry.
                        Autodesk.Revit.DB.ScheduleSortGroupField newSortField = SingletonHolder492.Create(SingletonHolder67.Invoke(context.FieldIdMap, SingletonHolder0755.Invoke(sortField)), SelfInstanceHolder0022.Invoke(sortField));
                        SelfHolder0482.Invoke(newSortField, ElmPlatform.Invoke(sortField));
                        InstanceHolder0619.Invoke(newSortField, LazySlot.Invoke(sortField));
                        SingletonHolder0013.Invoke(newSortField, Holder117.Invoke(sortField));
                        Autodesk.Revit.DB.ScheduleSortGroupField copiedSortField = newSortField;
                        // This check reads the copy, but the value it reflects was just copied
                        // from sortField. The two extra settings are therefore copied exactly when
                        // the source entry had that option on.
                        if (LazySlot.Invoke(copiedSortField))
                        {
                            SingletonHolder093.Invoke(copiedSortField, StaticHolder466.Invoke(sortField));
                            Holder0952.Invoke(copiedSortField, SortFieldReader.Invoke(sortField));
                        }
                        // Entries are appended in source order, so the target's sort/group order
                        // follows the source.
                        SingletonHolder00112.Invoke(target, copiedSortField);
                    }
                }
                finally
                {
                    if (sortEnumerator != null)
                        DisposeHelper.DisposeObject(sortEnumerator);
                }
                {
                    System.Collections.Generic.IList<Autodesk.Revit.DB.ScheduleFilter> sourceFilters = SentinelHolder008.Invoke(source);
                    {
                        System.Collections.Generic.IList<Autodesk.Revit.DB.ScheduleFilter> targetFilters = SentinelHolder008.Invoke(target);
                        {
                            // The target's existing filters are cleared before copying. Each outer
                            // pass re-reads the filter list and stops once none remain. The
                            // attempt counter, started and stepped by constants, ends the loop
                            // after a bounded number of passes even if filters remain.
                            int attempts = StateCodes.GetConstant(84896);
                            while (System.Linq.Enumerable.Any<Autodesk.Revit.DB.ScheduleFilter>(targetFilters))
                            {
                                int attempt = attempts;
                                attempts = attempt + StateCodes.GetConstant(84908);
                                if (attempt >= StateCodes.GetConstant(84912))
                                    break;
                                // Each pass calls the removal for every index below the count,
                                // which is re-read on each iteration. Because that count can
                                // change while the loop runs, the outer pass re-checks whether any
                                // filters are left.
                                for (int index = StateCodes.GetConstant(84900); index < SingletonHolder0103.Invoke(target); index += StateCodes.GetConstant(84904))
                                {
                                    InstanceHolder0086.Invoke(target, index);
                                }
                                // The list is refreshed so the loop condition sees the state after
                                // the removals, not the list read before them.
                                targetFilters = SentinelHolder008.Invoke(target);
                            }
                            {
                                System.Collections.Generic.IEnumerator<Autodesk.Revit.DB.ScheduleFilter> filterEnumerator = StateHolder134.Invoke(sourceFilters);
                                try
                                {
                                    while (EnumeratorHelper.MoveNextObject(filterEnumerator))
                                    {
                                        Autodesk.Revit.DB.ScheduleFilter filter = SharedInstanceHolder1112.Invoke(filterEnumerator);
                                        // Only filters whose field was mapped are copied; the rest
                                        // are skipped without error. filterFieldId then holds the
                                        // translated id used by every constructor below.
                                        if (SheetHolder080.Invoke(context.FieldIdMap, SlotHolder522.Invoke(filter), ref filterFieldId))
                                        {
                                            Autodesk.Revit.DB.ScheduleFilter newFilter;
                                            // The checks are tried in order and the first match
                                            // decides which constructor builds the filter. Each
                                            // variant takes the mapped id and the same value read
                                            // from the source filter, plus one kind-specific
                                            // value.
                                            if (FilterValueCheck.Invoke(filter))
                                            {
                                                newFilter = Holder0652.Create(filterFieldId, SelfInstanceHolder075.Invoke(filter), SelfHolder004.Invoke(filter));
                                            }
                                            else if (SingletonHolder0252.Invoke(filter))
                                            {
                                                newFilter = Holder1012.Create(filterFieldId, SelfInstanceHolder075.Invoke(filter), InstanceHolder0572.Invoke(filter));
                                            }
                                            else if (SharedHolder019.Invoke(filter))
                                            {
                                                newFilter = InstanceHolder0804.Create(filterFieldId, SelfInstanceHolder075.Invoke(filter), FilterValueReader.Invoke(filter));
                                            }
                                            else if (ConstantHolder1052.Invoke(filter))
                                            {
                                                newFilter = StaticHolder187.Create(filterFieldId, SelfInstanceHolder075.Invoke(filter), InstanceHolder0032.Invoke(filter));
                                            }
                                            else if (InstanceHolder05010.Invoke(filter))
                                            {
                                                // This last kind is created without a third value
                                                // and then gets one extra call on the new filter
                                                // before it is added.
                                                newFilter = StaticHolder024.Create(filterFieldId, SelfInstanceHolder075.Invoke(filter));
                                                SlotHolder55.Invoke(newFilter);
                                            }
                                            else
                                            {
                                                // A filter matching none of the five checks aborts
                                                // the copy. By then target holds the copied fields
                                                // and sort entries and any filters added so far.
                                                throw ExceptionFactory.CreateNotSupported();
                                            }
                                            // Filters are added in source order, after the old
                                            // ones were cleared.
                                            SingletonHolder0788.Invoke(target, newFilter);
                                        }
                                    }
                                }
                                finally
                                {
                                    if (filterEnumerator != null)
                                        DisposeHelper.DisposeObject(filterEnumerator);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the new schedule. It is created from values read from the source schedule and
        /// its definition, then filled by CopyScheduleDefinition.
        /// </summary>
        public static Autodesk.Revit.DB.ViewSchedule DuplicateSchedule(this Autodesk.Revit.DB.ViewSchedule schedule)
        {
            Autodesk.Revit.DB.ViewSchedule duplicate = SingletonHolder0226.Create(SelfHolder0342.Invoke(schedule), StateHolder132.Invoke(InstanceHolder11310.Invoke(schedule)));
            // This call receives a freshly created instance. It is repeated with another fresh
            // instance after the optional step below.
            SentinelType108.Invoke(duplicate, SelfInstanceHolder92.Create());
            // The optional step runs only for a valid id. The element fetched for it is cast to
            // View before being passed on.
            if (IsValidId(InstanceHolder194.Invoke(schedule)))
            {
                SlotHolder043.Invoke(duplicate, ViewCast.ToView(ReminderService.Invoke(SelfHolder0342.Invoke(schedule), InstanceHolder194.Invoke(schedule))));
            }
            SentinelType108.Invoke(duplicate, SelfInstanceHolder92.Create());
            // The definition copy runs only after the setup calls above, and it works on the two
            // schedules' definitions rather than on the views.
            CopyScheduleDefinition(InstanceHolder11310.Invoke(schedule), InstanceHolder11310.Invoke(duplicate));
            // The final call passes the source schedule itself, after the definition copy has
            // finished.
            SlotHolder043.Invoke(duplicate, schedule);
            return duplicate;
        }
    }
}
