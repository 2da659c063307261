/*
 * A ribbon command that opens the notification configuration dialog and reports success whatever
 * the dialog returns. The overrides supply the button text, the tooltip, an icon stream read from
 * this assembly's embedded resources, and the command class type.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.ProductInfo.Forms;
using System;
using System.IO;
using System.Reflection;

namespace alleBex;

[Regeneration(RegenerationOption.Manual)]
[Transaction(TransactionMode.Manual)]
internal sealed class DialogCallbacks() : RibbonCommandBase()
{
    private static string? _helpLinkUrl;

    protected override string ButtonText => RevitResources.Button_Notifications;
    internal static string? HelpLinkUrl { get => _helpLinkUrl; set => _helpLinkUrl = value; }
    public override string ButtonTooltip => RevitStrings.AppId_UiApplication.Notifications;
    public override Stream IconResource                    => DataStore.GetResource(Assembly.GetExecutingAssembly(), RevitResources.Resource_IconFile);
    protected override    Type CommandClass                => typeof(RevitCommandFactory);

    /// <summary>
    /// The dialog's result is stored but does not change the outcome; Succeeded is returned in
    /// every case.
    /// </summary>
    protected override Result Execute(ExternalCommandData commandData, ref string msg, ElementSet el)
    {
        var isConfigEnabled = NotificationConfigurationDialog.ShowAndGetResult();
        return Result.Succeeded;
    }
}
