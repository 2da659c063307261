using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Renames the selected items in order: the first takes NextValuePattern, each next one the
    /// pattern with its trailing number counted up (keeping its width); a pattern without a
    /// trailing number gets 1, 2, 3, ... appended.
    /// </summary>
    internal sealed class InOrderSpoolRenameAlgorithm : SpoolRenameAlgorithm
    {
        #region Public Properties
        public string NextValuePattern { get; set; }
        public override bool IsAvailable => true;
        #endregion

        #region Public Methods
        public override IEnumerable<SpoolRenameData> GenerateRenameData(SpoolRenameDataSource selectedItems)
        {
            int index = 0;
            foreach (var x in selectedItems)
            {
                string newName = GetName(index++);
                if (selectedItems.UsePreFabPackages)
                {
                    yield return new SpoolRenameData()
                    {
                        PreFabPackage = x.Item2,
                        OldName = x.Item2.SpoolName,
                        NewName = newName
                    };
                }
                else
                {
                    yield return new SpoolRenameData()
                    {
                        Spool = x.Item1,
                        OldName = x.Item1.SpoolName,
                        NewName = newName
                    };
                }
            }
        }

        public override string GetAlgorithmName()
        {
            return NextValuePattern;
        }
        #endregion

        #region Private Methods
        private string GetName(int index)
        {
            string pattern = NextValuePattern ?? string.Empty;
            Match match = Regex.Match(pattern, @"(\d+)$");
            if (!match.Success)
                return pattern + (index + 1).ToString(CultureInfo.InvariantCulture);

            string digits = match.Groups[1].Value;
            long number = long.Parse(digits, CultureInfo.InvariantCulture) + index;
            return pattern.Substring(0, match.Index) + number.ToString(CultureInfo.InvariantCulture).PadLeft(digits.Length, '0');
        }
        #endregion
    }
}
