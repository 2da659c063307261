namespace alleBex
{
    /// <summary>
    /// State of an operation.
    /// </summary>
    internal enum OperationStatus : int
    {
        /// <summary>
        /// Not started yet.
        /// </summary>
        Pending = 0,

        /// <summary>
        /// In progress.
        /// </summary>
        Running = 1,

        /// <summary>
        /// Finished successfully.
        /// </summary>
        Completed = 2,

        /// <summary>
        /// Finished with an error.
        /// </summary>
        Failed = 3
    }
}
