using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace alleBex
{
    /// <summary>
    /// The part metadata of a family file: its categories and the names of its types, read
    /// without loading the family.
    /// </summary>
    internal sealed class PartAtom
    {
        private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        private static readonly XNamespace Family = "urn:schemas-autodesk-com:partatom";

        internal sealed class Part
        {
            public string Title { get; set; }
        }

        public PartAtomCategory[] Categories { get; private set; }

        public Part[] Parts { get; private set; }

        /// <summary>
        /// Reads the metadata of the family file; with suppressErrors set, a file that cannot be
        /// read gives null instead of an exception.
        /// </summary>
        public static PartAtom Open(string familyPath, bool suppressErrors)
        {
            string xmlPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                ActiveDocumentContext.ActiveDocument.Application.ExtractPartAtomFromFamilyFile(familyPath, xmlPath);
                XElement entry = XDocument.Load(xmlPath).Root;
                return new PartAtom
                {
                    Categories = entry.Elements(Atom + "category")
                        .Select(category => new PartAtomCategory
                        {
                            Term = (string)category.Element(Atom + "term"),
                            Scheme = (string)category.Element(Atom + "scheme") ?? string.Empty,
                        })
                        .ToArray(),
                    Parts = entry.Elements(Family + "family").Elements(Family + "part")
                        .Select(part => new Part { Title = (string)part.Element(Atom + "title") })
                        .ToArray(),
                };
            }
            catch (Exception) when (suppressErrors)
            {
                return null;
            }
            finally
            {
                if (File.Exists(xmlPath))
                    File.Delete(xmlPath);
            }
        }
    }
}
