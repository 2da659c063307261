/*
 * Adds small picture-edit buttons to a host control for help, save, reload and configuration
 * exchange, and bundles extension methods that style editors, child controls, bar managers and
 * dialogs. WireControl fills one ControlContext with the host, file path and offset and hands it
 * to every button it creates, so all buttons share that state. Each button is added only when a
 * cast of the host succeeds and a flag or check allows it. The remaining members are independent
 * helpers, apart from Initialize, which registers two editor types in a set order.
 */
namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTab;
    using Key = System.Windows.Input.Key;
    using UIDocument = Autodesk.Revit.UI.UIDocument;

    internal static partial class ControlBindings
    {
        /// <summary>
        /// Builds the buttons in a fixed order (help, save, reload, configuration exchange), each
        /// through the shared context with a caption, an optional tooltip and the action to run.
        /// </summary>
        private static void WireControl(Control host, string filePath)
        {
            ControlContext context = new ControlContext();
            context.FilePath = filePath;
            context.Host = host;
            context.Offset = StateCodes.GetConstant(1188);

            // Without a file path there is no help button and no HelpRequested hook. The hook is
            // attached only when the host converts to an XtraForm, and the holder keeps the
            // context so that its handler can reach it.
            if (!TextUtilities.IsNullOrEmpty(context.FilePath))
            {
                ActionHolder helpHolder = new ActionHolder();
                helpHolder.Context = context;
                helpHolder.Context.CreatePictureEdit(ResourceStrings.GetString(4083), null, helpHolder.Context.OpenFile);
                helpHolder.Form = XtraFormCastHelper.AsXtraForm(helpHolder.Context.Host);
                if (helpHolder.Form != null)
                {
                    helpHolder.Form.HelpRequested += helpHolder.OnHelpRequested;
                }
            }

            // When the host is a validatable form, ButtonInfo is never consulted, even if that
            // form's ShowSaveButton is false. In that case the save action keeps its default
            // value.
            ControlState saveState = new ControlState();
            saveState.Target = ValidatableFormCaster.Cast(context.Host);
            Action saveAction = global::alleBex.ActionHolder.ActionValue;
            if (saveState.Target != null)
            {
                if (saveState.Target.ShowSaveButton)
                {
                    saveAction = saveState.ValidateThenSave;
                }
            }
            else
            {
                ButtonInfo buttonInfo = EventArgsCaster.TryCast(context.Host);
                if (buttonInfo != null && buttonInfo.ShowSaveButton)
                {
                    saveAction = buttonInfo.Save;
                }
            }
            // A save button appears only if one of the branches above, or the default action, left
            // a non-null action.
            if (saveAction != null)
            {
                context.CreatePictureEdit(ResourceStrings.GetString(4126), null, saveAction);
            }

            CommandState reloadState = new CommandState();
            reloadState.Target = ValidatableFormCaster.Cast(context.Host);
            Action reloadAction = global::alleBex.ActionHolder.ActionValue;
            // Only a validatable form with ShowReloadButton set can replace the default reload
            // action. A host of any other kind keeps the default.
            if (reloadState.Target != null && reloadState.Target.ShowReloadButton)
            {
                reloadAction = reloadState.ReloadAndRefresh;
            }
            if (reloadAction != null)
            {
                // The reload button is created, and attached to the form, only when the host casts
                // to a validatable form. For other hosts no reload button is made, even with a
                // non-null action.
                Core.Revit.ValidatableForm form = ValidatableFormCaster.Cast(context.Host);
                if (form != null)
                {
                    FormButtonAttacher.Invoke(
                        form,
                        context.CreatePictureEdit(Core.Revit.ValidatableForm.ValidationCaption, new ValidationTarget().ToolTip, reloadAction));
                }
            }

            ClickHandler clickHandler = new ClickHandler();
            clickHandler.Target = ValidatableFormCaster.Cast(context.Host);
            if (clickHandler.Target != null)
            {
                // Takes the first type that passes both the allowed-type and browsable-type
                // filters.
                Type candidate = ((IEnumerable<Type>)SelfInstanceHolder132.Invoke(SingletonHolder0117.Invoke(context.Host)))
                    .Where(CachedDelegates.Instance.IsTypeAllowed)
                    .FirstOrDefault(CachedDelegates.Instance.IsBrowsableType);
                Type configurationType;
                if (candidate == null)
                {
                    // With no matching candidate, the already-loaded type is used instead.
                    configurationType = LoadedTypeHolder.LoadedType;
                }
                else
                {
                    configurationType = ((IEnumerable<Type>)SelfHolder0734.Invoke(candidate)).FirstOrDefault();
                }
                // The button is added only when a type was found and the check against the
                // looked-up assembly accepts it.
                if (configurationType != null
                    && ValeHolder2.Invoke(AssemblyLookup.Get(NestedTypeRef.GetTypeHandle()), configurationType))
                {
                    context.CreatePictureEdit(ResourceStrings.GetString(4163), new ActionTarget().ToolTip, clickHandler.ShowConfigurationExchange);
                }
            }
        }

        /// <summary>
        /// Creates a picture edit with anchoring, image, border, appearance taken from the host,
        /// and picture size mode, then adds it to the host's control collection.
        /// </summary>
        private static PictureEdit CreatePictureEdit(Control host)
        {
            PictureEdit pictureEdit = InstanceHolder1228.Get();
            Holder0053.Invoke(pictureEdit, (AnchorStyles)StateCodes.GetConstant(1192));
            SelfHolder1104.Invoke(pictureEdit, Sentinel080.Get(ResourceLoader2.Combine(IconResourceNames.Get(), ResourceStrings.GetString(4226))));
            TypeHolder010.Invoke(pictureEdit, (BorderStyles)StateCodes.GetConstant(1196));
            AspenHolder.Invoke(pictureEdit, HostStyleReader.Invoke(host));
            StaticHolder0513.Invoke(StateHolder05.Invoke(pictureEdit), (PictureSizeMode)StateCodes.GetConstant(1200));
            StaticHolder0267.Invoke(pictureEdit, InstanceHolder1011.Invoke(Holder1172.Invoke(pictureEdit)));
            ControlCollectionAdder.Invoke(SlotHolder982.Invoke(host), pictureEdit);
            StaticHolder10012.Invoke(pictureEdit, StateCodes.GetConstant(1204));
            // The host's size is copied into a local because the size reader takes it by ref. A
            // value read from the edit is subtracted from that size, and the result is set on the
            // edit.
            Size hostSize = InstanceHolder04710.Invoke(host);
            SelfInstanceHolder0592.Invoke(pictureEdit, SizeReader.Get(ref hostSize) - SelfHolder109.Invoke(Holder1172.Invoke(pictureEdit)));
            SingletonHolder10612.Invoke(pictureEdit);
            return pictureEdit;
        }

        /// <summary>
        /// Overwrites the editor's appearance and loads its image from the icon resources. Unlike
        /// CreatePictureEdit, it neither sizes the editor nor adds it to a parent.
        /// </summary>
        public static void StyleAsPicture(this PictureEdit pictureEdit)
        {
            AspenHolder.Invoke(pictureEdit, SingletonHolder0753.Get());
            SelfHolder1104.Invoke(pictureEdit, ResourceLoader2.Load(ResourceLoader2.Combine(IconResourceNames.Get(), ResourceStrings.GetString(4279))));
        }

        public static void StyleAsText(this TextEdit textEdit)
        {
            // Builds a value from a constant and a float read from the editor's own properties,
            // then applies it to the editor before setting its appearance.
            EditorPropertySetter.Invoke(
                textEdit,
                StaticHolder097.Get(
                    ConstantHolder40.Get(),
                    (float)Holder036.Get(SelfInstanceHolder472.Invoke(Marble.Invoke(textEdit)))));
            AspenHolder.Invoke(textEdit, SingletonHolder11014.Get());
        }

        public static void ApplyChildStyles(
            this Control control,
            IEnumerable<Control> controls = null)
        {
            RadioGroupStyler styler = new RadioGroupStyler();
            styler.FallbackControl = control;
            // A null controls argument means the children are gathered from the control itself.
            // The sequence is turned into an array once, so the five type filters below do not
            // re-enumerate the source.
            Control[] children = (controls
                    ?? ControlExtensions.GetChildControls(styler.FallbackControl, StateCodes.GetConstant(1208) != 0))
                .ToArray();
            SequenceHelpers.ForEach<XtraTabControl>(children.OfType<XtraTabControl>(), styler.ConfigureTabControl);
            SequenceHelpers.ForEach<CheckedListBoxControl>(children.OfType<CheckedListBoxControl>(), CachedDelegates.Instance.SetCheckedListOptions);
            SequenceHelpers.ForEach<RadioGroup>(children.OfType<RadioGroup>(), styler.ApplyBorderStyle);
            SequenceHelpers.ForEach<GridLookUpEdit>(children.OfType<GridLookUpEdit>(), CachedDelegates.Instance.AttachLookUpHandlers);
            // Each input container gets its own setter, so its Layout handler knows which
            // container raised the event.
            foreach (Control container in children.Where(CachedDelegates.Instance.IsInputContainer))
            {
                LayoutButtonSetter setter = new LayoutButtonSetter();
                setter.Container = container;
                setter.Container.Layout += setter.UpdateEditorButtons;
            }
        }

        // Colors
        public static Color HighlightColor => SharedInstanceHolder59.Get();

        /// <summary>
        /// Read from its source on every access; nothing is cached.
        /// </summary>
        public static Color BorderColor => BorderColorSource.Get();

        // Bars
        public static void ConfigureBars(this BarManager barManager)
        {
            // Sets four boolean options on the bar manager, each flag coming from a state
            // constant, and then applies the visibility delegate to every bar it holds.
            SingletonHolder922.Invoke(barManager, StateCodes.GetConstant(1212) != 0);
            TypeHolder053.Invoke(barManager, StateCodes.GetConstant(1216) != 0);
            InstanceHolder392.Invoke(barManager, StateCodes.GetConstant(1220) != 0);
            Tag129.Invoke(barManager, StateCodes.GetConstant(1224) != 0);
            Bars bars = StaticHolder725.Invoke(barManager);
            SequenceHelpers.ForEach<Bar>(bars, CachedDelegates.Instance.SetBarVisibility);
        }

        // Core init
        internal static void Initialize()
        {
            // Sync target types are initialised before the selection filter edit button is
            // registered.
            SyncTargetType.Initialize();
            Core.Revit.SelectionFilter.RepositoryItemSelectionFilterEditButton.Register();
        }

        /// <summary>
        /// Sets the dialog's appearance and icon; a help request opens the help link.
        /// </summary>
        public static void ConfigureDialog(this XtraForm form, System.IO.Stream icon, string helpLinkUrl, bool configure)
        {
            form.ShowForm(icon, null, configure);
            // The object returned for the started process is disposed at once. A null return is
            // skipped by the conditional access.
            form.HelpRequested += (sender, e) => ProcessUtils.StartProcessInfo(helpLinkUrl)?.Dispose();
        }

        /// <summary>
        /// Adds the component to the container, when there is one, so that it is disposed with
        /// it; the component is handed back.
        /// </summary>
        public static T Track<T>(T component, System.ComponentModel.IContainer container) where T : System.ComponentModel.IComponent
        {
            container?.Add(component);
            return component;
        }

        /// <summary>
        /// If neither of the first two keys is down, the result depends on a stored setting: when
        /// it is true, the third key's state decides; when it is false, a constant does. If either
        /// of the first two keys is down, another constant decides.
        /// </summary>
        public static bool IsMultiSelectModifierDown(this UIDocument uiDocument)
        {
            if (!StaticHolder0572.Get((Key)StateCodes.GetConstant(1228))
                && !StaticHolder0572.Get((Key)StateCodes.GetConstant(1232)))
            {
                if (DefaultInstanceHolder114.Get().Value)
                {
                    return StaticHolder0572.Get((Key)StateCodes.GetConstant(1236));
                }
                return StateCodes.GetConstant(1240) != 0;
            }
            return StateCodes.GetConstant(1244) != 0;
        }
    }
}
