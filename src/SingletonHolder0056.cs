namespace alleBex
{
    internal static class SingletonHolder0056
    {
        internal static SleeveBuilder Get(SleeveOpening opening) => opening.Worker;
    }
}
