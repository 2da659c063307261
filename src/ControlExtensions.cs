/*
 * Provides extension helpers for Windows Forms controls and forms: choosing and applying back
 * colors, running an action between two state calls, testing whether a form lies on a screen,
 * toggling editability through a control tree, and walking a control's children and ancestors.
 * Most methods combine the results of static holder calls rather than touching control members
 * directly. The shared mutable state is the settable color property and, in the nested handler
 * class, dynamic call sites that are created on first use and then reused.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
#endregion

namespace alleBex
{
    internal static class ControlExtensions
    {
        #region Fields
        /// <summary>
        /// Initialized once when the class is first used, then shared by every caller; any
        /// assignment changes it for the whole application.
        /// </summary>
        public static Color MissingDataEntryValueBackColor { get; set; } = ConstantHolder88.Get();
        #endregion

        #region Methods
        public static Color GetBackColor(this Control control)
        {
            return DefaultInstanceHolder019.Get();
        }

        public static Color ComputeBackColor(this Control control)
        {
            // Passes the control through three helper calls, casting the intermediate result to
            // Control before reading the color from it.
            return BackColorReader.Invoke(ControlCast.ToControl(SharedInstanceHolder121.Get(SingletonHolder0117.Invoke(control))));
        }

        public static Color ApplyBackColor(this Control control)
        {
            var target = control;
            // When the helper's string for the control is non-empty, the computed color is used;
            // otherwise the same default that GetBackColor returns is used.
            var color = !TextUtilities.IsNullOrEmpty(CachedSlot.Invoke(control)) ?
                                                    control.ComputeBackColor() :
                                                    DefaultInstanceHolder019.Get();
            // Applies the chosen color to the control and also returns it, so callers get the
            // exact value that was set.
            AspenHolder.Invoke(target, color);
            return color;
        }

        public static void ExecuteWithLayoutSuspended(this Control control, Action action)
        {
            // The first call runs before the action and the second after it. The second call is
            // reached only if the action returns normally.
            SingletonHolder0675.Invoke(control, SigmaHolder.Get());
            InstanceHolder0574.Get();
            // A null action is skipped, but both surrounding calls still run.
            if (action != null)
            {
                StaticHolder375.Invoke(action);
            }
            SingletonHolder0675.Invoke(control, TagIndex.Get());
        }

        public static string PromptForValue(string prompt, string title = "Enter a value", string defaultValue = "")
        {
            // Forwards the three arguments together with two extra constant values to a single
            // helper call.
            return InstanceHolder0989.Get(prompt, title, defaultValue, StateCodes.GetConstant(80604), StateCodes.GetConstant(80608));
        }

        /// <summary>
        /// Returns a boolean value which states whether the form is open on any screen.
        /// </summary>
        public static bool IsFormOnScreen(this Form form, bool checkBounds = true)
        {
            if (checkBounds)
            {
                // Builds the form's rectangle from four form values. The test then passes if any
                // screen's bounds satisfy the helper check against this rectangle.
                var formBounds = new Rectangle(SingletonHolder46.Invoke(form), StaticHolder0815.Invoke(form), ConstantHolder027.Invoke(form), InstanceHolder0833.Invoke(form));
                // Any returns false when the screen sequence is empty, so the form then counts as
                // not on screen.
                return HeathRoute.Get().Any(screen =>
                {
                    // Copied into a local because the helper takes the bounds by ref, and only a
                    // variable can be passed by ref.
                    var screenBounds = Sentinel2.Invoke(screen);
                    return InternalNullTag.Get(ref screenBounds, formBounds);
                });
            }
            else
            {
                // Without bounds checking, only the form's location point is tested against each
                // screen.
                Point formLocation = new Point(SingletonHolder46.Invoke(form), StaticHolder0815.Invoke(form));
                return HeathRoute.Get().Any(screen =>
                {
                    var screenBounds = Sentinel2.Invoke(screen);
                    return InstanceHolder1177.Get(ref screenBounds, formLocation);
                });
            }
        }

        public static void SetEditableRecursive(this Control control, bool editable)
        {
            // A grid is handled through a single helper call and is not descended into.
            if (DataGridViewCaster.AsDataGridView(control) is DataGridView grid)
            {
                StaticHolder413.Invoke(grid, StateCodes.GetConstant(80612) != 0);
            }
            else
            {
                // A control with an empty child collection is treated as a leaf and changed
                // directly. Any other control is only recursed into, and its own state is not
                // changed.
                if (SharedInstanceHolder83.Invoke(SlotHolder982.Invoke(control)) == 0)
                {
                    // Only leaves whose type matches one of these four entries are changed; leaves
                    // of any other type are left alone.
                    var types = TypeArrayFactory.CreateArray(StateCodes.GetConstant(80616));
                    types[StateCodes.GetConstant(80620)] = AssemblyLookup.Get(TextBoxTypeHolder.GetTextBoxType());
                    types[StateCodes.GetConstant(80624)] = AssemblyLookup.Get(ComboBoxTypeHolder.GetTypeHandle());
                    types[StateCodes.GetConstant(80628)] = AssemblyLookup.Get(CheckBoxHandle.GetTypeHandle());
                    types[StateCodes.GetConstant(80632)] = AssemblyLookup.Get(EditorTypeHolder.GetTypeHandle());
                    if (types.Contains(SingletonHolder0117.Invoke(control)))
                    {
                        if (TextBoxCaster.AsTextBox(control) is TextBox textBox)
                        {
                            Sentinel002.Invoke(textBox, editable);
                        }
                        else
                        {
                            // Non-textbox matches receive a flag derived by comparing the editable
                            // value with a constant.
                            SingletonHolder624.Invoke(control, (editable ? 1 : 0) == StateCodes.GetConstant(80636));
                        }
                    }
                }
                else
                {
                    foreach (var child in SlotHolder982.Invoke(control))
                    {
                        SetEditableRecursive(ControlCast.ToControl(child), editable);
                    }
                }
            }
        }

        public static IEnumerable<Control> GetChildControls(this Control parent, bool includeSelf)
        {
            // Iterator method, so nothing runs until the sequence is enumerated. The parent is
            // yielded first only when includeSelf is true.
            if (includeSelf)
            {
                yield return parent;
            }
            // Cast throws InvalidCastException if the child collection holds a non-Control item.
            // Each child recurses with a constant flag rather than includeSelf.
            foreach (var descendant in SlotHolder982.Invoke(parent).Cast<Control>().SelectMany(child => GetChildControls(child, StateCodes.GetConstant(137288) != 0)))
            {
                yield return descendant;
            }
        }

        public static IEnumerable<Control> GetAncestors(this Control control)
        {
            // Yields the control itself first, then whatever the helper returns for each step,
            // until that is null. A null control yields an empty sequence.
            var current = control;
            while (current != null)
            {
                yield return current;
                current = StaticHolder127.Invoke(current);
            }
        }

        public static TResult Transform<TControl, TResult>(this TControl control, Func<TControl, TResult> func) where TControl : Control
        {
            // When the check holds, the delegate and an argument array containing the control are
            // passed to a helper. Otherwise the delegate runs directly on the calling thread.
            if (SingletonHolder10412.Invoke(control))
            {
                var arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetConstant(80648));
                arguments[StateCodes.GetConstant(80652)] = control;
                // If the helper returns null and TResult is a non-nullable value type, this
                // unboxing cast throws.
                return (TResult)SelfHolder011.Invoke(control, func, arguments);
            }
            return func(control);
        }

        public static void InvokeOn<TControl>(this TControl control, Action<TControl> action) where TControl : Control
        {
            if (SingletonHolder10412.Invoke(control))
            {
                var arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetConstant(80656));
                arguments[StateCodes.GetConstant(80660)] = control;
                SelfHolder011.Invoke(control, action, arguments);
            }
            else
            {
                action(control);
            }
        }

        /// <summary>
        /// Keeps the button enabled only while the condition holds: it is asked again whenever
        /// the application goes idle, until the button is disposed.
        /// </summary>
        public static Control CanExecuteWhen(this Control button, Func<bool> canExecute)
        {
            EventHandler update = (sender, e) => button.Enabled = canExecute();
            Application.Idle += update;
            // Unsubscribes on disposal. Otherwise the static Idle event would keep the button
            // reachable and keep setting Enabled after disposal.
            button.Disposed += (sender, e) => Application.Idle -= update;
            return button;
        }

        public static void RunWhenFormReady(this Form form, Action action)
        {
            // Three cases: when the first check holds the action is dropped; when the second holds
            // it goes to the form invoker; otherwise it runs through the same helper used by
            // ExecuteWithLayoutSuspended.
            if (StaticHolder973.Invoke(form))
            {
                return;
            }
            else if (SlotHolder103.Invoke(form))
            {
                FormInvoker.Invoke(form, action);
            }
            else
            {
                StaticHolder375.Invoke(action);
            }
        }
        #endregion

        #region Nested Types
        public static class EventHandlers
        {
            #region Methods
            public static void HandleSenderEvent(object sender, EventArgs e)
            {
                var target = ControlCast.ToControl(sender);
                // Each call site is built only on first use and then reused. The fields are not
                // locked, so concurrent first calls may each build one.
                if (CallSites.PredicateSite == null)
                {
                    // Site that converts the dynamic result to bool.
                    CallSites.PredicateSite = SessionTracker.Get(InstanceHolder0362.Get((CSharpBinderFlags)StateCodes.GetConstant(137268), AssemblyLookup.Get(BoolHandle.GetTypeHandle()), AssemblyLookup.Get(typeof(EventHandlers).TypeHandle)));
                }
                var predicateTarget = CallSites.PredicateSite.Target;
                var predicateSite = CallSites.PredicateSite;
                if (CallSites.ResultSite == null)
                {
                    int binderFlags = StateCodes.GetConstant(137272);
                    // The member looked up dynamically on the sender comes from a resource string.
                    string memberName = ResourceStrings.GetString(416223);
                    Type context = AssemblyLookup.Get(typeof(EventHandlers).TypeHandle);
                    CSharpArgumentInfo[] argumentInfos = ArgumentInfoArrayFactory.CreateArgumentInfoArray(StateCodes.GetConstant(137276));
                    argumentInfos[StateCodes.GetConstant(137280)] = SlotHolder1052.Get((CSharpArgumentInfoFlags)StateCodes.GetConstant(137284), MessageIcons.Value);
                    CallSites.ResultSite = CallSiteFactory.Get(InstanceHolder0112.Get((CSharpBinderFlags)binderFlags, memberName, context, argumentInfos));
                }
                // Resolves the member on the sender, then converts the result to bool through the
                // predicate site.
                bool value = TokenH.Invoke(predicateTarget, predicateSite, SingletonHolder1243.Invoke(CallSites.ResultSite.Target, CallSites.ResultSite, target));
                // Applies the value to each control in the collection obtained from the helper
                // result for the sender, filtered by comparing a pairwise check with a constant.
                foreach (Control sibling in SlotHolder982.Invoke(StaticHolder127.Invoke(target)).Cast<Control>().Where(control => (SelfHolder0973.Invoke(control, target) ? 1 : 0) == StateCodes.GetConstant(150548)))
                {
                    SingletonHolder624.Invoke(sibling, value);
                }
            }
            #endregion

            #region Nested Types
            /// <summary>
            /// Container to cache call sites.
            /// </summary>
            private static class CallSites
            {
                #region Fields
                /// <summary>
                /// Both fields are null until HandleSenderEvent first runs.
                /// </summary>
                public static CallSite<Func<CallSite, object, object>> ResultSite;
                public static CallSite<Func<CallSite, object, bool>> PredicateSite;
                #endregion
            }
            #endregion
        }
        #endregion
    }

}
