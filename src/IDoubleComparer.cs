/*
 * Declares a double comparer that also exposes a tolerance and a pairwise difference.
 */
using System.Collections.Generic;
using System.Security.Cryptography;

namespace alleBex
{
    internal interface IDoubleComparer : IComparer<double>
    {
        double Tolerance { get; }

        double Difference(double first, double second);
    }
}
