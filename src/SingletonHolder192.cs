namespace alleBex
{
    internal static class SingletonHolder192
    {
        internal static void Call(ConnectorQueries queries, RunMergeCondition condition) => queries.MergeCondition = condition;
    }
}
