using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class EnumerationUtilities
    {
        /// <summary>
        /// Each member of TEnum with its name (TValue string) or its value converted to TValue.
        /// </summary>
        internal static IEnumerable<KeyValuePair<TEnum, TValue>> GetNameValueEnumerationMap<TEnum, TValue>() where TEnum : struct, Enum =>
            Enum.GetValues(typeof(TEnum)).Cast<TEnum>()
                .Select(value => new KeyValuePair<TEnum, TValue>(value, (TValue)(typeof(TValue) == typeof(string)
                    ? value.ToString()
                    : Convert.ChangeType(value, Enum.GetUnderlyingType(typeof(TEnum))))));

        internal static string GetLocalizedEnumerationValue<TEnum>(TEnum value) where TEnum : struct, Enum => value.ToString();
    }
}
