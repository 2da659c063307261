using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class ErrorTextJoiner
    {
        internal static IEnumerable<T> Apply<T>(IEnumerable<T> items, Func<T, string> nameSelector) => items.OrderBy(nameSelector);
    }
}
