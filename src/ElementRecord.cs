namespace alleBex
{
    /// <summary>
    /// Members carry explicit int values, so renumbering changes stored or compared states.
    /// </summary>
    enum ElementRecord : int
    {
        Start = 0,
        Running = 1,
        Paused = 2,
        Stopping = 3,
        Stopped = 4
    }
}
