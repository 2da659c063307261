/*
 * Extension helpers that lazily walk a sequence, either tagging each element with whether it is
 * first and last, or keeping every nth element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Creation;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Windows;
using System.Windows;


namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        /// <summary>
        /// Calls fn(item, isFirst, isLast) once per element, so a single element gets (x, true,
        /// true) and an empty source never calls fn.
        /// </summary>
        public static IEnumerable<TResult> Each<T, TResult>(
            this IEnumerable<T> ts,
            Func<T, bool, bool, TResult> fn )
        {
            using( var e = ts.GetEnumerator() )
            {
                var b = e.MoveNext();
                var first = true;
                while( b )
                {
                    var i = e.Current;
                    var f = first;
                    first = false;
                    // Moving ahead before yielding is how the last element is detected: when
                    // MoveNext returns false, the current item is flagged as last.
                    b = e.MoveNext();
                    yield return fn( i, f, !b );
                }
            }
        }

        static IEnumerable<T> Every_nth<T>(
            this IEnumerable<T> src,
            int n )
        {
            // Keeps indices 0, n, 2n and so on. For example, n = 3 keeps items 0, 3 and 6. An n of
            // zero throws DivideByZeroException once the result is enumerated.
            return src.Where( ( x, i ) => i % n == 0 );
        }
    }
}
