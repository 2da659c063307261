/*
 * A SequenceOperator that only stores the caller's string list, not a copy.
 */
#nullable disable
using System.Collections.Generic;

namespace alleBex;

internal sealed class ListMerger : SequenceOperator
{
  internal List<string> Items;

  public ListMerger(List<string> items)
  {
    this.Items = items;
  }
}
