/*
 * Bit flags for JSON value kinds; each kind has its own bit, so one value can hold several kinds
 * at once.
 */
using System;
using System.Runtime.CompilerServices;

namespace Newtonsoft.Json.Schema
{
    [Flags]
    [Obsolete("JSON Schema validation has been moved to its own package. See https://www.newtonsoft.com/jsonschema for more details.")]
    internal enum JsonSchemaType
    {
        None = 0,
        String = 1,
        Float = 2,
        Integer = 4,
        Boolean = 8,
        Object = 16,
        Array = 32,
        Null = 64,
        /// <summary>
        /// 127 is the sum of every bit above (1+2+4+8+16+32+64), so Any includes each kind.
        /// </summary>
        Any = 127
    }
}
