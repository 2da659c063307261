namespace alleBex
{
    /// <summary>
    /// A change to the connectors of a group, made in three steps.
    /// </summary>
    internal abstract class ConnectorAdjustment
    {
        internal abstract void Prepare();

        internal abstract void Apply();

        internal abstract void Finish();
    }
}
