using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfInstanceHolder432
    {
        internal static Dictionary<ApplicationBase.Languages, string> Get() => Enum.GetValues(typeof(ApplicationBase.Languages)).Cast<ApplicationBase.Languages>().ToDictionary(language => language, language => language.ToString());
    }
}
