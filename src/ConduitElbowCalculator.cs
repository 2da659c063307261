using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
    /// <summary>
    /// Elbow work of the family updater: an elbow's angle as its parameters give it, and the bend
    /// configuration applied to changed elbows.
    /// </summary>
    internal static class ConduitElbowCalculator
    {
        /// <summary>
        /// The angle parameter of the elbow, read as the elbow settings read it.
        /// </summary>
        internal static double GetElbowAngle(FamilyInstance elbow)
        {
            ElbowFitting fitting = new ElbowFitting();
            fitting.ApplyParameters(elbow, 0);
            return fitting.Angle;
        }

        /// <summary>
        /// Each elbow of a bend family is configured by its family's processor with the document's
        /// bend configuration, as the bend command does; other elbows are left as they are. The
        /// configuration is read once, at the first bend.
        /// </summary>
        internal static void ProcessElbows(Document document, IEnumerable<FamilyInstance> elbows)
        {
            BendFamilyConfigurationData configuration = null;
            foreach (FamilyInstance elbow in elbows)
            {
                if (!BendFamilyProcessor.TryFindProcessor(elbow, out BendFamilyProcessor processor))
                {
                    continue;
                }
                if (configuration == null)
                {
                    configuration = JsonDeserializer.GetConfiguration<BendFamilyConfigurationData>(document);
                }
                processor.ConfigureBend(elbow, configuration);
            }
        }
    }
}
