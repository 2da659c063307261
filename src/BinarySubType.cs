/*
 * Gives byte-sized codes for the subtype tag of BSON binary values, marking two legacy codes
 * obsolete.
 */
namespace alleBex
{
    internal enum BinarySubType : byte
    {
        Generic = 0,
        Function = 1,
        [System.Obsolete("This type has been deprecated in the BSON specification. Use Binary instead.")]
        OldBinary = 2,
        [System.Obsolete("This type has been deprecated in the BSON specification. Use Uuid instead.")]
        OldUuid = 3,
        Uuid = 4,
        Md5 = 5,
        /// <summary>
        /// Codes from 128 upward are set aside for user-defined subtypes.
        /// </summary>
        UserDefined = 128,
    }
}
