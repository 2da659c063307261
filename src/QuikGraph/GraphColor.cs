/*
 * Three colors stored in one byte with values 0, 1 and 2 in declaration order, so White is the
 * default.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuikGraph
{
    [SuppressMessage("Design", "CA1028:Enum Storage should be Int32", Justification = "Facilitate casts")]
    [Serializable]
    internal enum GraphColor : byte
    {
        White,

        Gray,

        Black
    }
}
