/*
 * Converts between Predicate<T> and Func<T, bool> and combines two predicates with
 * short-circuiting AND or OR. A null operand counts as absent, so the other operand is returned
 * unchanged.
 */
using System;
using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class PredicateExtensions
    {
        public static Func<T, bool> ToFunc<T>(this Predicate<T> left)
        {
            return left.Invoke;
        }

        public static Predicate<T> ToPredicate<T>(this Func<T, bool> left)
        {
            return left.Invoke;
        }

        public static Predicate<T> And<T>(this Predicate<T> left, Predicate<T> right)
        {
            // When both operands are null, right is returned, so the result is null.
            if (left != null)
            {
                if (right == null)
                {
                    return left;
                }
                // right is evaluated only when left returns true.
                return item => left(item) && right(item);
            }
            return right;
        }

        public static Predicate<T> Or<T>(this Predicate<T> left, Predicate<T> right)
        {
            if (left != null)
            {
                if (right == null)
                {
                    return left;
                }
                // right is evaluated only when left returns false.
                return item => left(item) || right(item);
            }
            return right;
        }
    }
}
