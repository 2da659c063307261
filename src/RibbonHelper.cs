/*
 * Finds Autodesk.Windows ribbon tabs by title and moves a panel between tabs. FindRibbonTab
 * searches the tab collection directly, or through a delegate passed to InstanceHolder0786,
 * depending on a check made on InstanceHolder1178.Get(). TryMovePanel resolves both tabs with
 * FindRibbonTab, then removes the panel from the source tab before adding it to the target.
 */
namespace alleBex
{
    using Autodesk.Windows;
    using System;
    using System.Linq;

    internal static class RibbonHelper
    {
        public static RibbonTab FindRibbonTab(string tabTitle)
        {
            // This value is returned only if the delegate branch never assigns foundTab, because a
            // search with no match stores null instead.
            RibbonTab foundTab = RibbonTabCache.RibbonTab;
            if (InstanceHolder0059.Invoke(SelfInstanceHolder0112.Invoke(InstanceHolder1178.Get())))
            {
                foundTab = Anchor3.Invoke(InstanceHolder1178.Get()).FirstOrDefault<RibbonTab>(tab => (InletHolder2.Invoke(SelfInstanceHolderNine.Invoke(tab), tabTitle, (StringComparison)StateCodes.GetConstant(138624))));
            }
            else
            {
                InstanceHolder0786.Invoke(SelfInstanceHolder0112.Invoke(InstanceHolder1178.Get()), delegate {
                    foundTab = Anchor3.Invoke(InstanceHolder1178.Get()).FirstOrDefault<RibbonTab>(tab => (InletHolder2.Invoke(SelfInstanceHolderNine.Invoke(tab), tabTitle, (StringComparison)StateCodes.GetConstant(138624))));
                });
            }
            return foundTab;
        }

        public const string ModifyTabName = "Modify";

        public static bool TryMovePanel(string sourceTabTitle, string targetTabTitle, string panelName)
        {
            try
            {
                RibbonTab source = FindRibbonTab(sourceTabTitle);
                RibbonTab tab = FindRibbonTab(targetTabTitle);
                RibbonPanel candidate;
                if ((tab == null)) 
                {
                    candidate = RibbonPanelHolder.DefaultRibbonPanel;
                }
                else
                {
                    // The panel is matched by title among the panels of the tab found for
                    // targetTabTitle, and with no match candidate is null.
                    candidate = TabPanels.Get(tab).FirstOrDefault<RibbonPanel>(panel => InletHolder2.Invoke(DefaultCarrier.Invoke(ProfileCache.Invoke(panel)), panelName, (StringComparison)StateCodes.GetConstant(138628)));
                }
                RibbonPanel o = candidate;
                if (((source == null) || (tab == null)) || (o == null))
                {
                    return StateCodes.GetConstant(86800) != 0;
                }
                CollectionRemover.Invoke(TabPanels.Invoke(source), o);
                ConstantHolder69.Invoke(TabPanels.Invoke(tab), o);
                return StateCodes.GetConstant(86804) != 0;
            }
            catch
            {
            }
            // Reached only when an exception is thrown, because the empty catch swallows it.
            return StateCodes.GetConstant(86808) != 0;
        }

    }
}
