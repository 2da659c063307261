using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;

// ReSharper disable CheckNamespace

namespace alleBex
{
    internal static partial class ControlBindings
    {
        /// <summary>
        /// The storage location of the user form configurations.
        /// </summary>
        /// <value>
        /// The configuration file path.
        /// </value>
        public static string ConfigFilePath =>
            Holder032.GetCompanyRegistryContainer(Haven.GetRegistryContainer(), ResourceStrings.GetMessage(3991));

        private static bool diagnosticsState;

        /// <summary>
        /// Determines whether forms get the picture edit control when they are shown.
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        internal static bool DiagnosticsEnabled
        {
            private get => diagnosticsState;
            set
            {
                diagnosticsState = value;

                var service = SingletonHolder1312.GetInstance();
                string key = ResourceStrings.GetMessage(4042);
                // Every assignment subscribes InitializeFlags again, whether the value is true or
                // false.
                service.Add(key, CachedDelegates.Instance.InitializeFlags);
            }
        }

        #region Control Methods

        /// <summary>
        /// Sets the properties of a <see cref="XtraCommonDialog" />.
        /// </summary>
        /// <typeparam name="T">Implicit means of typecasting to <see cref="XtraOpenFileDialog" /> or <see cref="XtraSaveFileDialog" />.</typeparam>
        /// <param name="xtraFileDialog">The XtraFileDialog.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="initDirectory">The initial directory.</param>
        /// <returns>The configured dialog.</returns>
        public static T ConfigureFileDialog<T>(this T xtraFileDialog, string fileName = null, string initDirectory = null)
            where T : XtraCommonDialog
        {
            // Only one branch applies; other XtraCommonDialog types get only FileName.
            if (xtraFileDialog is XtraOpenFileDialog xtra)
            {
                xtra.Multiselect = StateCodes.GetConstant(1100) != 0;
                xtra.ReadOnlyChecked = StateCodes.GetConstant(1104) != 0;
            }
            else if (xtraFileDialog is XtraSaveFileDialog saveDialog)
            {
                saveDialog.CreatePrompt = (DefaultBoolean)StateCodes.GetConstant(1108);
                saveDialog.OverwritePrompt = StateCodes.GetConstant(1112) != 0;
                saveDialog.ShowOverwritePrompt = StateCodes.GetConstant(1116) != 0;
            }
            else if (xtraFileDialog is XtraFolderBrowserDialog folderDialog)
                folderDialog.ShowNewFolderButton = StateCodes.GetConstant(1120) != 0;

            // A null fileName keeps the current name, while an empty string overwrites it.
            xtraFileDialog.FileName = fileName ?? xtraFileDialog.FileName;
            // Dialogs outside FileDialogBase ignore initDirectory.
            if (xtraFileDialog is FileDialogBase fileDialogBase)
            {
                fileDialogBase.RestoreDirectory = StateCodes.GetConstant(1124) != 0;
                fileDialogBase.InitialDirectory = initDirectory ?? fileDialogBase.InitialDirectory;
            }

            return xtraFileDialog;
        }

        /// <summary>
        /// Sets the <see cref="XtraForm" />'s appearance properties.
        /// </summary>
        /// <param name="xtraForm">The current <see cref="XtraForm" /> instance.</param>
        /// <param name="stream">The form's icon.</param>
        /// <param name="registryContainer">The storage path of the form.</param>
        /// <param name="configure">if set to <c>true</c>, listen for form changes with a <see cref="ConfigurationFormAction" />.</param>
        public static void ShowForm(this XtraForm xtraForm, Stream stream, string registryContainer,
            bool configure = true)
        {
            var loadContext = new FormLoadContext();

            // The stream's icon comes first; if there is no stream or it yields no icon, the
            // owner's icon is used, and the application icon only when there is no owner.
            xtraForm.Icon = (stream != null ? ResourceLoader2.ToIcon(stream) : null) ??
                            (xtraForm.Owner != null ? xtraForm.Owner.Icon : ApplicationIconHolder.ApplicationIcon);

            xtraForm.StartPosition = (FormStartPosition)StateCodes.GetConstant(1128);

            // Input box forms keep their own properties and border style.
            if (InputBoxFormCast.AsInputBoxForm(xtraForm) == null)
            {
                FormPropertyProxy.Set(xtraForm, SingletonHolder0184.Get(xtraForm));

                FormBorderStyle borderStyle = xtraForm.FormBorderStyle;
                // Two recognized border styles each map to their own replacement, and any other
                // style takes the third value.
                xtraForm.FormBorderStyle = (int)borderStyle == StateCodes.GetConstant(1132)
                    ? (FormBorderStyle)StateCodes.GetConstant(1140)
                    : (int)borderStyle == StateCodes.GetConstant(1136)
                        ? (FormBorderStyle)StateCodes.GetConstant(1144)
                        : (FormBorderStyle)StateCodes.GetConstant(1148);
            }

            ApplyChildStyles(xtraForm, ControlSequenceHolder.Controls);
            LoadFormConfiguration(xtraForm);
            WireControl(xtraForm, registryContainer);

            if (xtraForm is ValidatableForm validatableForm)
            {
                // Filename is set before InitializeUI, and child forms shown through the parent
                // overload inherit it as their storage path.
                validatableForm.Filename = registryContainer;
                validatableForm.InitializeUI();
            }

            loadContext.InputBox = InputBoxFormCast.AsInputBoxForm(xtraForm);
            if (loadContext.InputBox != null)
            {
                loadContext.Host = (Sentinel042.GetHost(loadContext.InputBox) ??
                                    HostLocator.Find(loadContext.InputBox)) as Control;

                // The resize handler is added only when a host is found, and nothing here removes
                // it.
                if (loadContext.Host != null)
                    xtraForm.Resize += loadContext.OnHostResize;
            }
            else if (configure)
            {
                var revitFormAction = ConfigurationFormAction.Configure(xtraForm);
                revitFormAction.SaveFormSize = StateCodes.GetConstant(1152) != 0;
                revitFormAction.SaveFormLocation = StateCodes.GetConstant(1156) != 0;

                revitFormAction.MonitorFormChanges();
            }

            // The picture edit is created last, after all other setup, and its result is
            // discarded.
            if (DiagnosticsEnabled)
                _ = CreatePictureEdit(xtraForm);
        }

        /// <summary>
        /// Sets the <see cref="XtraForm" />'s appearance properties.
        /// </summary>
        /// <param name="xtraForm">The current <see cref="XtraForm" /> instance.</param>
        /// <param name="revitCommandData">The command the form belongs to.</param>
        /// <param name="configure">if set to <c>true</c>, listen for form changes with a <see cref="ConfigurationFormAction" />.</param>
        public static void ShowForm(this XtraForm xtraForm, CommandBase2 revitCommandData,
            bool configure = true)
        {
            // A null command gives an empty title suffix, a null storage path and no icon stream.
            xtraForm.Text = TextUtilities.Combine(xtraForm.Text, revitCommandData?.Title ?? "");
            string companyRegistryContainer = revitCommandData?.DataStoragePath;

            xtraForm.ShowForm(revitCommandData?.ImageStream, companyRegistryContainer, configure);
        }

        /// <summary>
        /// Sets the <see cref="Form" />'s appearance properties.
        /// </summary>
        /// <param name="xtraForm">The <see cref="XtraForm" />.</param>
        /// <param name="formText">The form's text; left unchanged when <c>null</c>.</param>
        /// <param name="parent">The parent form.</param>
        /// <param name="configure">if set to <c>true</c>, listen for form changes with a <see cref="ConfigurationFormAction" />.</param>
        public static void ShowForm(this XtraForm xtraForm, string formText, XtraForm parent,
            bool configure = true)
        {
            xtraForm.Owner = parent;
            if (formText != null)
                xtraForm.Text = formText;

            // Only a ValidatableForm parent passes on a storage path; any other parent gives null.
            string registryContainer = (parent as ValidatableForm)?.Filename;
            xtraForm.ShowForm((Stream)null, registryContainer, configure);
        }

        /// <summary>
        /// Restores the stored configuration of the form, or registers a new one, and saves it when the form closes.
        /// </summary>
        /// <param name="xtraForm">The <see cref="XtraForm" />.</param>
        private static void LoadFormConfiguration(XtraForm xtraForm)
        {
            var context = new ConfigLoadContext();
            context.Form = xtraForm;
            // If nothing can be read from the file, a fresh configuration set is used instead.
            context.Configurations =
                XmlSerializerHelper.Deserialize<UserFormConfigurations>(ConfigFilePath,
                    StateCodes.GetConstant(1160) != 0, StateCodes.GetConstant(1164) != 0) ??
                ErrorHandlerChain.Create();

            // The stored entry is keyed by Name and Text together, so the overloads set Text
            // before this runs; renaming either later makes the next show miss the saved layout.
            context.ConfigName = TextUtilities.Combine(context.Form.Name, context.Form.Text);
            // The first matching entry wins, and later duplicates are ignored.
            context.ConfigData = context.Configurations.Configurations.FirstOrDefault(context.MatchesConfigName);

            if (context.ConfigData != null)
            {
                RetryHelper.TryWithRetry(context.RestoreFormPlacement, null, null,
                    StateCodes.GetConstant(1168), StateCodes.GetConstant(1172));

                // Split containers are restored only when the entry stored some, each step with
                // its own retry settings.
                if (context.ConfigData.SplitContainers.Any())
                    RetryHelper.TryWithRetry(context.RestoreSplitContainers, null, null,
                        StateCodes.GetConstant(1176), StateCodes.GetConstant(1180));
            }
            else
            {
                context.ConfigData = StaticHolder0117.Create();
                // A form with no entry gets a new one appended, so the close handler has somewhere
                // to save.
                context.Configurations.Configurations = Sequences
                    .AppendItem(context.Configurations.Configurations, context.ConfigData).ToArray();
            }

            // Each call attaches its own handler, so showing the same form twice saves twice on
            // close.
            context.Form.FormClosed += context.OnFormClosed;
        }

        /// <summary>
        /// Attaches the grid view handlers to all grids within the container and wires the container.
        /// </summary>
        /// <param name="container">The container control.</param>
        /// <param name="registryContainer">The storage path of the container.</param>
        public static void ApplyToGridViews(this ButtonInfo container, string registryContainer)
        {
            IEnumerator<GridControl> xtraGridEnumerator = ControlExtensions
                .GetChildControls(container, StateCodes.GetConstant(1184) != 0).OfType<GridControl>().GetEnumerator();

            // The enumerator is disposed even if attaching a handler throws.
            try
            {
                while (xtraGridEnumerator.MoveNext())
                    SequenceHelpers.ForEach(xtraGridEnumerator.Current.Views.OfType<GridView>(),
                        CachedDelegates.Instance.AttachGridViewHandler);
            }
            finally
            {
                xtraGridEnumerator.Dispose();
            }

            // Styles and wiring run only after every grid view has its handler.
            ApplyChildStyles(container, ControlSequenceHolder.Controls);
            WireControl(container, registryContainer);
        }

        #endregion
    }
}
