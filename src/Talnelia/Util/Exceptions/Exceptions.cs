/*
 * Defines an exception for a user cancelling an operation, with an optional code, and one for
 * rejected input, whose message combines a resource template, the CsvReader value and the caller's
 * text.
 */
namespace Talnelia.Util.Exceptions;

using alleBex;

using System;

[Serializable]
internal sealed class UserCanceledException : Exception
{
    public UserCanceledException() : base(ResourceStrings.GetString(321028))
    {
    }

    /// <summary>
    /// Chains to the parameterless constructor, so both constructors give the same message; the
    /// parameterless one leaves CancelCode at 0.
    /// </summary>
    public UserCanceledException(int cancelCode) : this()
    {
        CancelCode = cancelCode;
    }

    public int CancelCode { get; }
}

[Serializable]
internal sealed class InvalidDataException : Exception
{
    public InvalidDataException(string message) : base(Holder1053.Invoke(ResourceStrings.GetString(321077), CsvReader.Invoke(), message))
    {
    }
}
