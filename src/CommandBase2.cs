using System;
using System.IO;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// The base of every ribbon command: Revit calls <see cref="IExternalCommand.Execute"/>, which
    /// keeps the command data and runs the subclass's Execute. The text, tooltip, icon and class
    /// members describe the command's button.
    /// </summary>
    internal abstract class CommandBase2 : IExternalCommand
    {
        /// <summary>
        /// The command data of the run in progress; null until Revit runs the command.
        /// </summary>
        protected ExternalCommandData CommandData { get; private set; }

        protected virtual string ButtonText => GetType().Name;

        public virtual string ToolTip => null;

        protected virtual string LongDescription => null;

        protected virtual string ButtonToolTip => ToolTip;

        public virtual string ButtonTooltip => ButtonToolTip;

        public virtual string ToolTipText => ButtonTooltip;

        protected virtual string TooltipText => ToolTipText;

        public virtual Stream IconResource => null;

        protected virtual Stream LargeImage => IconResource;

        /// <summary>
        /// The icon of the command's dialogs.
        /// </summary>
        public Stream ImageStream => IconResource;

        /// <summary>
        /// The folder of the user where the command's dialogs keep their state.
        /// </summary>
        public virtual string DataStoragePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), nameof(alleBex), GetType().Name);

        protected virtual string LargeImageName => null;

        /// <summary>
        /// The button's name on its panel.
        /// </summary>
        public virtual string ClassName => GetType().FullName;

        /// <summary>
        /// The class Revit creates when the button is pressed.
        /// </summary>
        protected virtual Type CommandClass => GetType();

        public virtual string FullClassName => ClassName;

        protected virtual string AvailabilityClassName => AvailabilityClass?.FullName;

        protected virtual Type AvailabilityClass => AvailabilityType;

        protected virtual Type AvailabilityType => null;

        public virtual string HelpUrl => null;

        public string HelpLink => HelpUrl;

        public virtual string Title => ButtonText;

        public virtual string DisplayName => Title;

        public virtual string CommandName => Title;

        public virtual string CommandTitle => Title;

        public virtual string WindowTitle => Title;

        public virtual string TitleAssembly => Title;

        public virtual string Name => Title;

        public virtual string ViewName => Title;

        public virtual string PromptMessage => Title;

        public virtual string Value => Title;

        public virtual string LongName => Title;

        public virtual string Description => LongDescription;

        public string Text => ButtonText;

        public string Caption => Title;

        public virtual string TransactionName => Title;

        protected virtual bool IsAvailable => true;

        protected virtual bool IsEnabledInContext => IsAvailable;

        protected virtual bool IsEnabledByDefault => IsEnabledInContext;

        protected virtual bool IsEnabled => IsEnabledByDefault;

        protected virtual bool IsVisibleInRibbon => true;

        protected virtual bool IsLoggingEnabled => false;

        protected virtual bool RequiresDocument => false;

        protected virtual Result CommandResult => Result.Succeeded;

        protected virtual Result DefaultResult => CommandResult;

        Result IExternalCommand.Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            CommandData = commandData;
            // A command that needs a document does not run without one open.
            if (RequiresDocument && commandData?.Application?.ActiveUIDocument == null)
            {
                return Result.Cancelled;
            }
            return Execute(commandData, ref message, elements);
        }

        protected virtual Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return ExecuteCommand(commandData, ref message, elements);
        }

        protected virtual Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return DefaultResult;
        }

        /// <summary>
        /// Button data for this command: its class and this assembly, with its text, tooltip,
        /// description, help, its icon as the large image and the given one as the small image.
        /// </summary>
        public PushButtonData CreateButtonData(Stream image)
        {
            var data = new PushButtonData(ClassName, ButtonText, CommandClass.Assembly.Location, CommandClass.FullName);
            data.ToolTip = TooltipText;
            data.LongDescription = LongDescription;
            if (AvailabilityClassName != null)
            {
                data.AvailabilityClassName = AvailabilityClassName;
            }
            if (HelpUrl != null)
            {
                data.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpUrl));
            }
            RibbonBuilder.SetImages(data, LargeImage, image ?? LargeImage);
            return data;
        }

        internal PushButtonData CreateButtonData() => CreateButtonData(null);

        /// <summary>
        /// Connects the two connectors' elements and tells whether they are connected. The
        /// caption names nothing: the first commit holds no code for its messages.
        /// </summary>
        internal static bool ConnectElements(Connector first, Connector second, Document document, string caption = null)
        {
            if (!first.IsConnectedTo(second))
            {
                first.ConnectTo(second);
            }
            return first.IsConnectedTo(second);
        }

        /// <summary>
        /// Sets what the command itself decides on its placed button.
        /// </summary>
        internal void ConfigureButton(RibbonItem item)
        {
            item.Enabled = IsEnabled;
            item.Visible = IsVisibleInRibbon;
        }
    }
}
