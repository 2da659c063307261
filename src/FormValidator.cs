#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit;

namespace alleBex
{
  // The first commit hides this value; it is not recovered: every key yields its type's default.
  internal sealed class FormValidator
  {
    internal static string GetValue() => "";

    /// <summary>
    /// The checks of a dialog that an OK close must pass; with enabled false none is asked.
    /// </summary>
    internal FormValidator(ValidatableForm form, bool enabled)
    {
      Form = form;
      Enabled = enabled;
    }

    internal ValidatableForm Form { get; }

    internal bool Enabled { get; }

    internal List<Func<bool>> Rules { get; } = new List<Func<bool>>();

    internal bool IsValid => !Enabled || Rules.All(rule => rule());
  }
}
