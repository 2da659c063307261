using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    /// <summary>
    /// The automatic renumbering button, and the renumbering that the auto renumbering runs: each
    /// rule that the renumber command stores numbers the elements that its selection filter picks.
    /// The button itself has no Execute of its own, so pressing it changes nothing.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class RenumberUpdaterId : CommandBase2
    {
        /// <summary>
        /// The name of the updater and of the renumbering transaction group.
        /// </summary>
        internal string Identifier => ClassName;

        /// <summary>
        /// True when the document holds a stored configuration with at least one rule and a view
        /// is given; with showMessages, the user is told why not.
        /// </summary>
        internal bool CanRenumber(Document document, View view, bool showMessages)
        {
            if (!JsonDeserializer.Deserialize<RenumberConfigurationData>(document).RenumberRules.Any())
            {
                if (showMessages)
                {
                    ApplicationBase.ShowMessageBox(Title, "The document holds no renumbering rules.");
                }
                return false;
            }

            if (view == null)
            {
                if (showMessages)
                {
                    ApplicationBase.ShowMessageBox(Title, "There is no view to renumber in.");
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gives the elements of the groups that each stored rule's selection filter picks the
        /// rule's prefix, next number and suffix in the parameters the rule names, one transaction
        /// a rule, and stores the rules' next starting numbers. No file shows what mode,
        /// includeLinked, collectionMode and showMessages change, so they are taken and not used.
        /// </summary>
        internal void Renumber(Document document, View view, Element[][] elementGroups, Mode3 mode, bool includeLinked, RenumberCollectionMode collectionMode, bool showMessages)
        {
            RenumberConfigurationData configuration = JsonDeserializer.Deserialize<RenumberConfigurationData>(document);
            Element[] elements = elementGroups.Where(group => group != null).SelectMany(group => group).ToArray();
            ICollection<ElementId> ids = elements.Select(element => element.Id).ToList();

            foreach (RenumberConfigurationRulesData rule in configuration.ProcessingRules)
            {
                if (rule.SelectionFilter == null)
                {
                    continue;
                }

                var picked = new HashSet<ElementId>(rule.SelectionFilter.Evaluate(document, false, ids, false, null, null));
                List<FabricationPartCompareType> ignoreFields = rule.IgnoreFields.Union(RenumberConfigurationRulesData.AlwaysIgnoreFields).ToList();
                var numberedParts = new List<KeyValuePair<FabricationPart, string>>();

                using (var transaction = new Transaction(document, Identifier))
                {
                    transaction.Start();
                    foreach (Element element in elements.Where(element => picked.Contains(element.Id)))
                    {
                        // With IgnoreNumbered, an element that is already numbered keeps its
                        // number and uses none of the rule's.
                        if (rule.IgnoreNumbered && !string.IsNullOrEmpty(element.LookupParameter(rule.WriteToParameters.First())?.AsString()))
                        {
                            continue;
                        }

                        FabricationPart part = element as FabricationPart;
                        string number = rule.SameForIdenticalParts && part != null
                            ? numberedParts.Where(numbered => part.IsSameAs(numbered.Key, ignoreFields)).Select(numbered => numbered.Value).FirstOrDefault()
                            : null;
                        if (number == null)
                        {
                            number = rule.NextNumber();
                            if (part != null)
                            {
                                numberedParts.Add(new KeyValuePair<FabricationPart, string>(part, number));
                            }
                        }

                        foreach (string name in rule.WriteToParameters)
                        {
                            element.LookupParameter(name)?.Set(rule.Prefix + number + rule.Suffix);
                        }
                    }
                    transaction.Commit();
                }
            }

            // The rules' starting numbers have moved on; the next pass goes on from there.
            JsonDeserializer.Save(document, configuration);
        }
    }
}
