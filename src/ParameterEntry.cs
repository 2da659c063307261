using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    /// <summary>
    /// A run of the run sheet with the run ends placed for its start and its finish.
    /// </summary>
    internal sealed class ParameterEntry
    {
        public ParameterEntry(ParameterPushRunData runData, CurveBase source, CurveBase target)
        {
            RunData = runData;
            Source = source;
            Target = target;
        }

        internal ParameterPushRunData RunData { get; }

        internal CurveBase Source { get; }

        internal CurveBase Target { get; }

        internal string Name => RunData.Id;

        internal ItemType GroupType { get; set; }

        internal ItemType ElementType { get; set; }

        internal ParameterMap Mapping { get; set; }

        /// <summary>
        /// The same run seen from its other end: source and target swap.
        /// </summary>
        internal ParameterEntry Update() => new ParameterEntry(RunData, Target, Source)
        {
            GroupType = GroupType,
            ElementType = ElementType,
            Mapping = Mapping
        };
    }
}
