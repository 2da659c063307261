using System;

namespace alleBex
{
    /// <summary>
    /// The grid directions in which points are placed; several may be chosen.
    /// </summary>
    [Flags]
    public enum Direction
    {
        None = 0,
        North = 1,
        South = 2,
        East = 4,
        West = 8,
    }
}
