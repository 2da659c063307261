/*
 * Builds proposed new names for selected spools or prefab packages by find-and-replace, then
 * removes every "_REV_" from each result. When MatchCase is true the replace is case-sensitive and
 * ordinal; otherwise it is case-insensitive and literal. GenerateRenameData yields its entries
 * lazily, so FindText, ReplaceText and MatchCase are read only as each item is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed class FindReplaceSpoolRenameAlgorithm : SpoolRenameAlgorithm
    {
        #region Public Properties
        public string FindText { get; set; }
        public string ReplaceText { get; set; }
        public bool MatchCase { get; set; }
        public override bool IsAvailable => true;
        #endregion

        #region Public Methods
        public override IEnumerable<SpoolRenameData> GenerateRenameData(SpoolRenameDataSource selectedItems)
        {
            foreach (var x in selectedItems)
            {
                // UsePreFabPackages decides, for each item, whether Item2 (the package) or Item1
                // (the spool) is read and which of PreFabPackage or Spool is set; the other
                // property is left null.
                if (selectedItems.UsePreFabPackages)
                {
                    yield return new SpoolRenameData()
                    {
                        PreFabPackage = x.Item2,
                        OldName = x.Item2.SpoolName,
                        NewName = (MatchCase ?
                                            (string.IsNullOrEmpty(FindText) ? x.Item2.SpoolName : x.Item2.SpoolName.Replace(FindText, ReplaceText)) :
                                            ReplaceIgnoreCase(x.Item2.SpoolName, FindText, ReplaceText))
                                            .Replace("_REV_", "")
                    };
                }
                else
                {
                    yield return new SpoolRenameData()
                    {
                        Spool = x.Item1,
                        OldName = x.Item1.SpoolName,
                        NewName = (MatchCase ?
                                            (string.IsNullOrEmpty(FindText) ? x.Item1.SpoolName : x.Item1.SpoolName.Replace(FindText, ReplaceText)) :
                                            ReplaceIgnoreCase(x.Item1.SpoolName, FindText, ReplaceText))
                                            .Replace("_REV_", "")
                    };
                }
            }
        }

        public override string GetAlgorithmName()
        {
            // Joins the settings with "|", for example "ab|False|X".
            return string.Format("{0}|{1}|{2}", FindText, MatchCase, ReplaceText);
        }
        #endregion

        #region Private Methods
        private static string ReplaceIgnoreCase(string text, string find, string replace)
        {
            if (string.IsNullOrEmpty(find))
                return text;

            // The evaluator returns replace unchanged, so "$" sequences in it are not read as
            // group substitutions, and Regex.Escape makes find match literally.
            return Regex.Replace(text, Regex.Escape(find), m => replace, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }
        #endregion
    }
}
