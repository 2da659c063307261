/*
 * Defines thirteen int codes from 0 to 12, the first five naming run states from Start through
 * Stopped.
 */
namespace alleBex
{
    enum ElementRecord : int
    {
        Start = 0,
        Running = 1,
        Paused = 2,
        Stopping = 3,
        Stopped = 4,
        /// <summary>
        /// Codes 5 to 12 name bend working or request parameter sets.
        /// </summary>
        AlsdTechBendWorkingParameters = 5,
        AlsdTechBendRequestParameters = 6,
        Bend90AlsdTechWorkingParameters = 7,
        Bend90AlsdTechRequestParameters = 8,
        AlsdCornerBendRequestParameters = 9,
        AlsdElementBendRequestParameters = 10,
        AlsdUBendRequestParameters = 11,
        AlsdMultiBendRequestParameters = 12
    }
}
