/*
 * Registers a change trigger at startup and reacts to it by pushing parameters between connected
 * elements. TryStart installs an element selector, builds a trigger object from an owner, id,
 * name, three trigger entries and a priority, registers it, and subscribes OnUpdaterExecuted to
 * its Executed event. When that event fires, the changed element ids from the UpdaterData go with
 * their document to SetCableParameters. PushParameters and PushParameterData are entry points for
 * pushing values directly, either in batches or per element against stored push settings.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal sealed partial class ParameterPushApplication : IAddinLifecycle
    {
        public ParameterPushApplication()
        {
        }

        public static ParameterPushUpdater Updater { get; internal set; }

        /// <summary>
        /// The returned flag comes from a state constant and does not depend on whether
        /// registration worked.
        /// </summary>
        public Boolean TryStart(UIControlledApplication application)
        {
            // Filter for elements to watch for updates on

            Func<Element, Element, bool> elementsMatchingSelector =
                (source, model) => ConnectorFilters.GetConnectors(source, Array.Empty<ConnectorType>()).Count() > StateCodes.GetConstant(132388)
                    ? SingletonHolder0615.Invoke().Find(model)
                    : StateCodes.GetConstant(132392) != 0;

            SlotHolder1053.Invoke(elementsMatchingSelector);

            UpdaterTriggerBuilder builder = new UpdaterTriggerBuilder()
                .WithOwner(InstanceHolder038.Invoke())
                .WithId(StaticHolder0816.Invoke())
                .WithName(ResourceStrings.GetString(286473));

            // The array size and the three slot indices all come from constants; every entry
            // shares the same first value and differs only in its second.
            ArrayItem[] triggers = ObjectArrayFactory2.CreateObjectArray(StateCodes.GetConstant(66664));
            triggers[StateCodes.GetConstant(66668)] = new ArrayItem(SelfHolder0304.Invoke(StaticHolder207.Invoke()), TriggerHolder.Invoke());
            triggers[StateCodes.GetConstant(66672)] = new ArrayItem(SelfHolder0304.Invoke(StaticHolder207.Invoke()), StaticHolder1102.Invoke());
            triggers[StateCodes.GetConstant(66676)] = new ArrayItem(SelfHolder0304.Invoke(StaticHolder207.Invoke()), StaticHolder0113.Invoke());

            StaticHolder203.Invoke(builder
                .WithTriggers(triggers)
                .WithPriority((ChangePriority)StateCodes.GetConstant(66680))
                .Build());

            // The handler is static, so it keeps no per-instance state between events.
            StaticHolder792.Invoke().Executed += OnUpdaterExecuted;

            return StateCodes.GetConstant(66684) != 0;
        }

        public void Stop(UIControlledApplication application)
        {
        }

        private static void OnUpdaterExecuted(Object sender, UpdaterData data)
        {
            Document document = UpdaterDocumentAccessor.Get(data);
            // The ids are copied into an array before being passed on, so the sequence is
            // enumerated only once here.
            var addedIds = ConnectorFilters.GetChangedElementIds(data).ToArray();

            SetCableParameters(document, addedIds, OpaqueValueHolder.Value);
        }

        /// <summary>
        /// Pushes the parameters of the given elements and of their hosted elements to the
        /// elements connected to them.
        /// </summary>
        internal static void PushParameters(Document document, ElementId[] elementIds, ParameterOptions options)
        {
            // Flattening the batches with SelectMany removes the batch boundaries, so only the
            // order BatchElements produces reaches the ForEach.
            SequenceHelpers.ForEach(ConnectorFilters.GetElements(elementIds, document).BatchElements(options).SelectMany(batch => batch),
                element => element.PushParameters());
        }

        internal static void PushParameterData(Element uniqueId, Element[] elements, Double offset,
            ParameterPushData PushData = null)
        {
            var document = SelfHolder0342.Get(uniqueId);

            // Elements found by this lookup take the cable path and return early, so PushData and
            // offset are ignored for them.
            if (SingletonHolder0615.Invoke().Find(uniqueId)) // Handle loads
            {
                var loadParameterPushData = JsonDeserializer.GetTranslationData<CableParameterPushData>(document);

                CablePushService.ParameterPush(null, uniqueId, loadParameterPushData,
                    StateCodes.GetConstant(66688) != 0, StateCodes.GetConstant(66692) != 0, StateCodes.GetConstant(66696) != 0);
                return;
            }

            // A caller that already holds push data can pass it to skip reading it from the
            // document again.
            if (PushData == null)
            {
                PushData = JsonDeserializer.GetTranslationData<ParameterPushData>(document);
            }

            var parameterPushRuntimeData = ConstantHolder363.Invoke(uniqueId);

            SlotHolder05.Get(parameterPushRuntimeData, offset);

            // The stored entry is matched on string equality of the two provided values; with no
            // match, a constant double is used instead.
            var previousData = SingletonHolder0784.Get(PushData).FirstOrDefault(item =>
                StringEquality.Invoke(ParameterValueProvider.Get(item), ParameterValueProvider.Get(parameterPushRuntimeData)));

            SingletonHolder424.Get(parameterPushRuntimeData,
                previousData != null ? ProcessStateHolder.Invoke(previousData) : StateCodes.GetDouble(66700));

            // The id lookup is built once and shared by every element's LookUp call.
            var elementIds = ConnectorFilters.GetElementIdsByName(document);

            SequenceHelpers.ForEach<Element>(elements, element =>
                parameterPushRuntimeData.LookUp(element, WorksetNameStore.Get(PushData), elementIds, null, MessageIcons.Value));
        }
    }
}
