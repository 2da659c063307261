using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal sealed partial class ElementNameCommand
    {
        /// <summary>
        /// Adds a run to the document's run schedule for each name it does not hold yet.
        /// </summary>
        private static void SaveData(Document document, string[] names)
        {
            ParameterPushData data = JsonDeserializer.Load<ParameterPushData>(document);
            data.Runs = data.Runs
                .Concat(names.Where(name => !data.Runs.Any(run => run.Id == name)).Select(name => new ParameterPushRunData { Id = name }))
                .ToArray();
            JsonDeserializer.Save(document, data);
        }
    }
}
