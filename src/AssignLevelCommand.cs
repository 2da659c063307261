/*
 * Declares a Revit command whose overrides give its base class a button label, tooltip, long
 * description, name and embedded icon. It also keeps static state that lasts across runs: a help
 * link and a lookup from element ids to a level paired with a number.
 */
using DevExpress.XtraEditors;
using alleBex.Core.Extensions;
using alleBex.Core.Revit.AssignLevel;
using alleBex.Forms;
using static System.Convert;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Binding = System.Windows.Data.Binding;
using Window = System.Windows.Window;

namespace alleBex
{
    /// <summary>
    /// With manual transaction mode, Revit opens no transaction for the command, so any model
    /// change needs its own transaction.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class AssignLevelCommand : CommandBase2
    {
        /// <summary>
        /// The newline splits the button label over two lines.
        /// </summary>
        protected override string ButtonText => "Assign\nSelected Level";
        public override string
            ToolTip => $"Assign a Level to Selected Elements";
        protected override string
            LongDescription => $"Assigns a selected Level to Selected Elements";
        public override System.IO.Stream IconResource
            => Embedded_Resources.Images.GetResource("alleBex.png");

        internal static string HelpLinkUrl { get; set; }



        /// <summary>
        /// Null until something assigns it.
        /// </summary>
        internal static Dictionary<ElementId, (Level, double)> LevelInfoLookup { get; set; }

        /// <summary>
        /// A hosted family instance takes its level from its host, so its level is not written.
        /// </summary>
        internal static bool IsExcluded(Element element) => element is FamilyInstance instance && instance.Host != null;

        public override string ClassName => "Assign Level";
    }
}
