/*
 * Holds one shared static enumerator of (SpoolManagerDataBase, SpoolEntry) pairs, null until
 * assigned and visible to every caller.
 */
using alleBex.Core.Revit.Spooling.Forms;
using System;
using System.Collections.Generic;

#nullable disable
namespace alleBex
{
  internal sealed class SpoolEnumeratorHolder
  {
    internal static IEnumerator<ValueTuple<SpoolManagerDataBase, SpoolEntry>> Enumerator;
  }
}
