using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// A startup component that registers an updater for new and changed conduits, cable trays,
    /// ducts and flexible pipes, and hands each change to <see cref="Execute"/>.
    /// </summary>
    internal abstract class ParameterUpdaterBase : IAddinLifecycle
    {
        private ParameterPushUpdater updater;

        // The first commit hides this value; it is not recovered: it yields its type's default.
        internal static readonly string DefaultValue = "";

        /// <summary>
        /// Whether the file exists; an empty path counts as existing when it is allowed.
        /// </summary>
        internal static bool Exists(string path, bool allowEmpty) => (allowEmpty && string.IsNullOrEmpty(path)) || System.IO.File.Exists(path);

        public bool TryStart(UIControlledApplication application)
        {
            ElementFilter filter = new ElementMulticategoryFilter(new[]
            {
                BuiltInCategory.OST_Conduit,
                BuiltInCategory.OST_CableTray,
                BuiltInCategory.OST_DuctCurves,
                BuiltInCategory.OST_FlexPipeCurves,
            });
            updater = new UpdaterTriggerBuilder()
                .WithOwner(application.ActiveAddInId)
                .WithKey(GetType().FullName)
                .WithName(GetType().Name)
                .WithPriority(ChangePriority.MEPFixtures)
                .AddTrigger(new ArrayItem(filter, Element.GetChangeTypeElementAddition()))
                .AddTrigger(new ArrayItem(filter, Element.GetChangeTypeAny()))
                .Register();
            updater.Executed += Execute;
            return true;
        }

        public void Stop(UIControlledApplication application)
        {
            if (updater == null)
                return;
            updater.Executed -= Execute;
            UpdaterRegistry.UnregisterUpdater(updater.GetUpdaterId());
        }

        internal abstract void Execute(object sender, UpdaterData data);
    }
}
