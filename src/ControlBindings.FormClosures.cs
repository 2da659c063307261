/*
 * Nested helper classes for ControlBindings: each holds the state one event handler or lambda
 * needs, such as a form, its stored configuration, a host control or a target form. Stored
 * placement and splitter positions are put back on a form by ConfigLoadContext and written out
 * again when the form closes, which saves the whole configuration collection to ConfigFilePath.
 * ControlContext lays out a row of clickable picture edits along its host, and its Offset field
 * carries the running position from one call to the next. The other classes hold one target each
 * and run a fixed order of calls on it: validate then save, reload then refresh, confirm then
 * exchange.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
    internal static partial class ControlBindings
    {
        private sealed partial class ColumnDelegateCache<T> where T : new()
        {
            /// <summary>
            /// Identity projection: returns its argument unchanged, so it can be used where a
            /// string selector delegate is expected.
            /// </summary>
            internal string Echo(string value)
            {
                return value;
            }
            /// <summary>
            /// The argument is ignored; the result depends only on whether the shared constant is
            /// non-zero, so every call gives the same answer.
            /// </summary>
            internal bool IsEnabled(string value)
            {
                return StateCodes.GetConstant(118412) != 0;
            }
        }
        /// <summary>
        /// Per-T singleton whose Matches method can back a Func&lt;T, bool&gt;; cachedPredicate is
        /// a static slot for storing that delegate once it is built.
        /// </summary>
        [Serializable]
        private sealed class PredicateCache<T> where T : class, IEditableRecord
        {
            public static global::System.Func<T, bool> cachedPredicate;
            public static readonly ControlBindings.PredicateCache<T> Instance = new ControlBindings.PredicateCache<T>();
            /// <summary>
            /// Defers entirely to SleeveTypeChecker.Check, so this adds no filtering of its own.
            /// </summary>
            internal bool Matches(T item)
            {
                return SleeveTypeChecker.Check(item);
            }
        }
        /// <summary>
        /// Per-T singleton supplying a do-nothing Action&lt;T&gt; through Ignore, with cachedAction
        /// as the static slot for that delegate.
        /// </summary>
        [Serializable]
        private sealed class ActionCache<T> where T : class
        {
            public static global::System.Action<T> cachedAction;
            public static readonly ControlBindings.ActionCache<T> Instance = new ControlBindings.ActionCache<T>();
            internal void Ignore(T item)
            {
            }
        }
        /// <summary>
        /// Captured state shared by the load-time restore steps and the FormClosed handler for one
        /// form and one named configuration entry.
        /// </summary>
        private sealed class ConfigLoadContext
        {
            public string ConfigName;
            public DevExpress.XtraEditors.XtraForm Form;
            public alleBex.Core.Revit.Framework.UserFormConfigurationData ConfigData;
            public alleBex.Core.Revit.Framework.UserFormConfigurations Configurations;
            /// <summary>
            /// True when the name read from the entry through Holder0863 equals ConfigName, as
            /// decided by StringEquality.
            /// </summary>
            internal bool MatchesConfigName(alleBex.Core.Revit.Framework.UserFormConfigurationData data)
            {
                return StringEquality.Call(Holder0863.Invoke(data), this.ConfigName);
            }
            /// <summary>
            /// Splitters with no stored entry keep their current position. Names are matched with
            /// ==, so the match is exact and case-sensitive, and if two stored entries share a name
            /// the first one is used.
            /// </summary>
            internal void RestoreSplitContainers()
            {
                foreach (DevExpress.XtraEditors.SplitContainerControl splitter in global::System.Linq.Enumerable.OfType<DevExpress.XtraEditors.SplitContainerControl>((global::System.Collections.IEnumerable)ControlExtensions.GetChildControls(this.Form, StateCodes.GetConstant(118388) != 0)))
                {
                    alleBex.Core.Revit.Framework.SplitContainerControlData data = global::System.Linq.Enumerable.FirstOrDefault(this.ConfigData.SplitContainers, stored => stored.Name == splitter.Name);
                    if (data != null)
                    {
                        splitter.SplitterPosition = data.SplitterPosition;
                    }
                }
            }
            /// <summary>
            /// The current size, location and start position are captured before anything changes,
            /// so they can be put back if the restored placement ends up off-screen.
            /// </summary>
            internal void RestoreFormPlacement()
            {
                global::System.Drawing.Size originalSize = SingletonHolder0184.Invoke(this.Form);
                global::System.Drawing.Point originalLocation = StaticHolder10211.Invoke(this.Form);
                global::System.Windows.Forms.FormStartPosition originalStartPosition = StateHolder75.Invoke(this.Form);
                // The stored location is applied only when both coordinates exceed their
                // thresholds; the start position is changed before the location is set.
                if (CedarHolder.Invoke(this.ConfigData) > StateCodes.GetConstant(118344))
                {
                    if (SingletonHolder97.Invoke(this.ConfigData) > StateCodes.GetConstant(118348))
                    {
                        StaticHolder0716.Invoke(this.Form, (global::System.Windows.Forms.FormStartPosition)StateCodes.GetConstant(118352));
                        InstanceHolder0649.Invoke(this.Form, new System.Drawing.Point(CedarHolder.Invoke(this.ConfigData), SingletonHolder97.Invoke(this.ConfigData)));
                    }
                }
                // The stored flag wins over the stored size: when it is set, the window state is
                // changed and the size step is skipped.
                if (SingletonHolder0239.Invoke(this.ConfigData))
                {
                    ConstantHolder75.Invoke(this.Form, (global::System.Windows.Forms.FormWindowState)StateCodes.GetConstant(118356));
                }
                else if (SingletonHolder03412.Invoke(this.ConfigData) > StateCodes.GetConstant(118360))
                {
                    // Both stored dimensions must pass their thresholds. Each one is combined with
                    // the form's current dimension through SingletonHolder853 before the size is
                    // set.
                    if (Holder0734.Invoke(this.ConfigData) > StateCodes.GetConstant(118364))
                    {
                        InstanceHolder0811.Invoke(this.Form, new global::System.Drawing.Size(SingletonHolder853.Call(SingletonHolder03412.Invoke(this.ConfigData), SentinelHolder070.Call(ref originalSize)), SingletonHolder853.Call(Holder0734.Invoke(this.ConfigData), ValueHolder979.Call(ref originalSize))));
                    }
                }
                // Fallback: size, location and start position go back to the captured values. The
                // window state set above is left as it is.
                if (!ControlExtensions.IsFormOnScreen(this.Form, StateCodes.GetConstant(118368) != 0))
                {
                    InstanceHolder0811.Invoke(this.Form, originalSize);
                    InstanceHolder0649.Invoke(this.Form, originalLocation);
                    StaticHolder0716.Invoke(this.Form, originalStartPosition);
                }
            }
            /// <summary>
            /// Copies the form's current state into ConfigData, then saves. Every field is read
            /// from the live form at close time, so this must run before the form's bounds are
            /// changed any further.
            /// </summary>
            internal void OnFormClosed(
              object sender,
              global::System.Windows.Forms.FormClosedEventArgs e)
            {
                // Tags the entry with ConfigName so MatchesConfigName can find it on the next
                // load.
                InstanceHolder041.Invoke(this.ConfigData, this.ConfigName);
                alleBex.Core.Revit.Framework.UserFormConfigurationData locationTarget = this.ConfigData;
                global::System.Drawing.Point location = StaticHolder10211.Invoke(this.Form);
                // The location is split into its two coordinates, each stored through its own
                // setter; they are read back as the X and Y of the restored point.
                StaticHolder1110.Invoke(locationTarget, InstanceHolder864.Call(ref location));
                alleBex.Core.Revit.Framework.UserFormConfigurationData locationTarget2 = this.ConfigData;
                location = StaticHolder10211.Invoke(this.Form);
                SingletonHolder1184.Invoke(locationTarget2, SelfHolder0864.Call(ref location));
                // Stores whether the window state equals the constant, which the restore step
                // reads back through SingletonHolder0239.
                FlagHolder019.Invoke(this.ConfigData, (int)InstanceHolder1153.Invoke(this.Form) == StateCodes.GetConstant(118384));
                alleBex.Core.Revit.Framework.UserFormConfigurationData sizeTarget = this.ConfigData;
                global::System.Drawing.Size size = SingletonHolder0184.Invoke(this.Form);
                StaticHolder088.Invoke(sizeTarget, ValueHolder979.Call(ref size));
                alleBex.Core.Revit.Framework.UserFormConfigurationData sizeTarget2 = this.ConfigData;
                size = SingletonHolder0184.Invoke(this.Form);
                StaticHolder914.Invoke(sizeTarget2, SentinelHolder070.Call(ref size));
                alleBex.Core.Revit.Framework.UserFormConfigurationData splitterTarget = this.ConfigData;
                // Collects splitters with the same child-control search that
                // RestoreSplitContainers uses, so the entries written here line up with those read
                // back by name.
                global::System.Collections.Generic.IEnumerable<DevExpress.XtraEditors.SplitContainerControl> splitters = global::System.Linq.Enumerable.OfType<DevExpress.XtraEditors.SplitContainerControl>((global::System.Collections.IEnumerable)ControlExtensions.GetChildControls(this.Form, StateCodes.GetConstant(118388) != 0));
                // The splitter-to-data delegate is built on first use and kept in
                // CachedDelegates.SplitterDataFactory, so later closes reuse it.
                global::System.Func<DevExpress.XtraEditors.SplitContainerControl, alleBex.Core.Revit.Framework.SplitContainerControlData> factory = ControlBindings.CachedDelegates.SplitterDataFactory;
                if (factory == null)
                {
                    factory = new global::System.Func<DevExpress.XtraEditors.SplitContainerControl, alleBex.Core.Revit.Framework.SplitContainerControlData>(ControlBindings.CachedDelegates.Instance.CreateSplitterData);
                    ControlBindings.CachedDelegates.SplitterDataFactory = factory;
                }
                // ToArray materialises the list here, so the stored array does not depend on the
                // form's controls after it is gone.
                SlotHolder04.Invoke(splitterTarget, global::System.Linq.Enumerable.ToArray<alleBex.Core.Revit.Framework.SplitContainerControlData>(global::System.Linq.Enumerable.Select<DevExpress.XtraEditors.SplitContainerControl, alleBex.Core.Revit.Framework.SplitContainerControlData>(splitters, factory)));
                // Saves the whole Configurations collection, not only this entry, so other forms'
                // stored data is written as well.
                ConfigurationStore.Save(this.Configurations, ControlBindings.ConfigFilePath);
            }
        }
        /// <summary>
        /// Matches a split container against a stored entry by comparing the container's value with
        /// the value read from SplitData through StringEquality.
        /// </summary>
        private sealed class SplitDataMatcher
        {
            public alleBex.Core.Revit.Framework.SplitContainerControlData SplitData;
            internal bool Matches(DevExpress.XtraEditors.SplitContainerControl container)
            {
                return StringEquality.Call(SheetHolder086.Invoke(container), SelfHolder015.Invoke(this.SplitData));
            }
        }
        private sealed class GridViewHandler
        {
            public DevExpress.XtraGrid.Views.Grid.GridView Grid;
            /// <summary>
            /// Ignores sender and event args; each call applies the same boolean constant to the
            /// value taken from Grid.
            /// </summary>
            internal void OnGridEvent(object sender, global::System.EventArgs e)
            {
                SelfInstanceHolder1014.Invoke(ConstantHolder53.Invoke(this.Grid), StateCodes.GetConstant(118416) != 0);
            }
        }
        private sealed class ControlContext
        {
            public string FilePath;
            public System.Windows.Forms.Control Host;
            public int Offset;
            /// <summary>
            /// Passes FilePath as it is to InstanceHolder00410.Call.
            /// </summary>
            internal void OpenFile()
            {
                InstanceHolder00410.Call(this.FilePath);
            }
            /// <summary>
            /// Adds a picture edit to Host, placed right to left. Its left edge is the host width
            /// minus its own width minus Offset, and Offset then grows by that width plus a fixed
            /// gap g. Example: host width 400, icon width 24, Offset 0 gives left 376 and Offset
            /// 24+g; the next 24-wide icon lands at 352-g.
            /// </summary>
            internal DevExpress.XtraEditors.PictureEdit CreatePictureEdit(
              global::System.String imageName,
              global::System.String toolTip,
              global::System.Action onClick)
            {
                // Each picture edit gets its own ActionHandler, so every icon keeps the onClick it
                // was created with.
                ControlBindings.ActionHandler handler = new ControlBindings.ActionHandler();
                handler.OnClick = onClick;
                DevExpress.XtraEditors.PictureEdit pictureEdit1 = InstanceHolder1228.Call();
                Holder0053.Invoke(pictureEdit1, (global::System.Windows.Forms.AnchorStyles)StateCodes.GetConstant(118396));
                SelfHolder1104.Invoke(pictureEdit1, Sentinel080.Call(ResourceLoader2.Load(IconResourceNames.Call(), imageName)));
                TypeHolder010.Invoke(pictureEdit1, (DevExpress.XtraEditors.Controls.BorderStyles)StateCodes.GetConstant(118400));
                AspenHolder.Invoke(pictureEdit1, ControlHolder805.Invoke(this.Host));
                DevExpress.XtraEditors.PictureEdit pictureEdit2 = pictureEdit1;
                StaticHolder0513.Invoke(StateHolder05.Invoke(pictureEdit2), (DevExpress.XtraEditors.Controls.PictureSizeMode)StateCodes.GetConstant(118404));
                StaticHolder0267.Invoke(pictureEdit2, InstanceHolder1011.Invoke(Holder1172.Invoke(pictureEdit2)));
                // The control is added to Host before its left edge is set.
                ControlCollectionAdder.Invoke(SlotHolder982.Invoke(this.Host), pictureEdit2);
                DevExpress.XtraEditors.PictureEdit pictureEdit3 = pictureEdit2;
                global::System.Drawing.Size size = InstanceHolder04710.Invoke(this.Host);
                StaticHolder10012.Invoke(pictureEdit3, SentinelHolder070.Call(ref size) - InstanceHolder11610.Invoke(Holder1172.Invoke(pictureEdit2)) - this.Offset);
                SelfInstanceHolder0592.Invoke(pictureEdit2, StateCodes.GetConstant(118408));
                SingletonHolder10612.Invoke(pictureEdit2);
                SharedTag.Invoke(pictureEdit2, new global::System.EventHandler(handler.HandleEvent));
                // A tooltip is attached only when the text is not blank.
                if (!TextUtilities.IsBlank(toolTip))
                {
                    EnablementBinder.Invoke(pictureEdit2, toolTip);
                }
                this.Offset += InstanceHolder11610.Invoke(Holder1172.Invoke(pictureEdit2)) + StateCodes.GetConstant(118412);
                return pictureEdit2;
            }
        }
        private sealed class ActionHolder
        {
            public DevExpress.XtraEditors.XtraForm Form;
            public ControlBindings.ControlContext Context;
            /// <summary>
            /// Records an analytics event built from a resource string and a value read from the
            /// form, sets a flag on the help arguments, then opens the context's file.
            /// </summary>
            internal void OnHelpRequested(object sender, global::System.Windows.Forms.HelpEventArgs e)
            {
                AnalyticsTracker.TrackEvent(DefaultInstanceHolder105.Call(ResourceStrings.Get(406213), CachedSlot.Invoke(this.Form)), StateCodes.GetConstant(118416) != 0);
                InstanceHolder0889.Invoke(e, StateCodes.GetConstant(118448) != 0);
                this.Context.OpenFile();
            }
        }
        private sealed class ControlState
        {
            public alleBex.Core.Revit.ValidatableForm Target;
            /// <summary>
            /// A null or blank validation message lets the save go ahead. Any other message is
            /// shown to the user and the method returns without saving or completing.
            /// </summary>
            internal void ValidateThenSave()
            {
                string url = Target.GetValidationMessage();
                if (url != null)
                {
                    if (!TextUtilities.IsBlank(url))
                    {
                        MessageDialog.Show(url, MessageIcons.Value);
                        return;
                    }
                }
                this.Target.SaveSettings();
                // Complete runs only after SaveSettings, and only when SingletonHolder10710
                // reports true.
                if (SingletonHolder10710.Call())
                {
                    this.Target.Complete();
                }
            }
        }
        private sealed class CommandState
        {
            public alleBex.Core.Revit.ValidatableForm Target;
            /// <summary>
            /// Reload comes before RefreshView, so the view is drawn from the freshly loaded data.
            /// </summary>
            internal void ReloadAndRefresh()
            {
                this.Target.Reload();
                this.Target.RefreshView();
            }
        }
        private sealed class ClickHandler
        {
            public alleBex.Core.Revit.ValidatableForm Target;
            /// <summary>
            /// When the flag read from the target is set, the user must confirm discarding before
            /// the exchange dialog opens; declining leaves everything unchanged.
            /// </summary>
            internal void ShowConfigurationExchange()
            {
                global::System.Boolean flag = SelfHolder0164.Invoke(Pebble.Invoke(this.Target));
                if (!flag || this.Target.ConfirmDiscard())
                {
                    // Configurations are reloaded, and the action from ReloadHolder819 run, only
                    // when the dialog returns at least one item; an empty result changes nothing.
                    if (global::System.Linq.Enumerable.Any<alleBex.Core.Revit.Settings.IBatchableConfiguration>(alleBex.Core.Revit.Settings.Forms.ConfigurationExchangeDialog.ShowExchange(this.Target, BatchableConfigurationsHolder.Value)))
                    {
                        this.Target.ReloadConfigurations();
                        StaticHolder375.Invoke(ReloadHolder819.Invoke(this.Target));
                    }
                }
            }
        }
        private sealed class ActionHandler
        {
            public System.Action OnClick;
            /// <summary>
            /// Sender and event args are ignored; OnClick is handed to StaticHolder375 on every
            /// event.
            /// </summary>
            internal void HandleEvent(object sender, global::System.EventArgs e)
            {
                StaticHolder375.Invoke(this.OnClick);
            }
        }
        private sealed partial class RadioGroupStyler
        {
            public System.Windows.Forms.Control FallbackControl;
            /// <summary>
            /// Applies FallbackControl's value (the same accessor used on Host in
            /// CreatePictureEdit) through the tab control's nested properties, then sets a boolean
            /// constant on them.
            /// </summary>
            internal void ConfigureTabControl(DevExpress.XtraTab.XtraTabControl tabControl)
            {
                ListHolder351.Invoke(CollectionHolder246.Invoke(ReferencePlaneCache.Invoke(tabControl)), ControlHolder805.Invoke(this.FallbackControl));
                SelfInstanceHolder07.Invoke(LinkMatrix.Invoke(CollectionHolder246.Invoke(ReferencePlaneCache.Invoke(tabControl))), StateCodes.GetConstant(118424) != 0);
            }
        }
    }
}
