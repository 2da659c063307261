namespace alleBex
{
    /// <summary>
    /// A running COM application; Cleanup releases it.
    /// </summary>
    internal interface IComSession
    {
        void Cleanup();
    }
}
