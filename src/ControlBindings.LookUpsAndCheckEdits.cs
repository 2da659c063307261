/*
 * Extension methods that configure DevExpress editors and wire their check-state events. A
 * dictionary becomes an editor's data source, with placeholder text and a caption built from
 * optional member strings. PopulateReferencePlanes and PopulateYesNoChoices each build a
 * dictionary and finish through PopulateLookUpEdit. The reference-plane path collects planes from
 * a Revit document or view and groups them into a shared name map before binding. The remaining
 * methods re-apply a radio group selection, apply values to check boxes, set tooltips, and reset a
 * check box before firing its handler once.
 */
namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Defines the <see cref="ControlBindings" />.
    /// </summary>
    internal static partial class ControlBindings
    {
        /// <summary>
        /// The PopulateLookUpEdit.
        /// </summary>
        /// <typeparam name="TKey">.</typeparam>
        /// <param name="this">The <see cref="RepositoryItemLookUpEdit"/>.</param>
        /// <param name="lstItems">The lstItems<see cref="Dictionary{TKey, String}"/>.</param>
        /// <param name="valueMember">The valueMember<see cref="string"/>.</param>
        /// <param name="displayMembers">The displayMembers<see cref="string"/>.</param>
        public static void PopulateLookUpEdit<TKey>(this RepositoryItemLookUpEdit @this,
            Dictionary<TKey, string> lstItems, string valueMember = null, string displayMembers = null)
        {
            // The fallback for displayMembers is built from the already resolved valueMember, so
            // valueMember must be defaulted first.
            valueMember = TextUtilities.IfNullOrWhiteSpaceT(valueMember, StaticHolder10514.Get());
            displayMembers = TextUtilities.IfNullOrWhiteSpaceT(displayMembers,
                Holder0332.Combine(InstanceHolder0354.Get(), valueMember));
            // ValueMember and DisplayMember come from fixed resource strings, not from the
            // parameters. The two string arguments only shape the placeholder text and the column
            // caption.
            @this.DataSource = lstItems;
            @this.ValueMember = ResourceStrings.GetString(4336);
            @this.DisplayMember = ResourceStrings.GetString(4343);
            // The visible row count comes from the number of dictionary entries, passed with a
            // constant through TextLayoutCache.Limit.
            @this.DropDownRows = TextLayoutCache.Limit(lstItems.Count, StateCodes.GetConstant(1248));
            @this.TextEditStyle = (TextEditStyles)StateCodes.GetConstant(1252);

            string nullText;
            // A filled list gets a placeholder built from valueMember, an empty list one built
            // from displayMembers.
            if (!Sequences.None(lstItems))
            {
                nullText = Holder0332.Combine(SentinelHolder067.Get(), valueMember);
            }
            else
            {
                nullText = Holder0332.Combine(StaticHolder924.Get(), displayMembers);
            }
            @this.NullText = nullText;

            // Clearing first keeps repeated calls from piling up columns. Exactly one column is
            // left, bound to DisplayMember and captioned from displayMembers.
            @this.Columns.Clear();
            @this.Columns.Add(new LookUpColumnInfo(@this.DisplayMember,
                Holder0332.Combine(SelfInstanceHolder542.Get(), displayMembers)));
        }

        /// <summary>
        /// The PopulateCheckedComboBox.
        /// </summary>
        /// <typeparam name="TKey">.</typeparam>
        /// <param name="this">The <see cref="RepositoryItemCheckedComboBoxEdit"/>.</param>
        /// <param name="lstItems">The lstItems<see cref="Dictionary{TKey, String}"/>.</param>
        /// <param name="valueMember">The valueMember<see cref="string"/>.</param>
        /// <param name="displayMembers">The displayMembers<see cref="string"/>.</param>
        public static void PopulateCheckedComboBox<TKey>(this RepositoryItemCheckedComboBoxEdit @this,
            Dictionary<TKey, string> lstItems, string valueMember = null, string displayMembers = null)
        {
            // This follows the same defaulting and binding as PopulateLookUpEdit, but no column
            // list is built for the checked combo box.
            valueMember = TextUtilities.IfNullOrWhiteSpaceT(valueMember, StaticHolder10514.Get());
            displayMembers = TextUtilities.IfNullOrWhiteSpaceT(displayMembers,
                Holder0332.Combine(InstanceHolder0354.Get(), valueMember));
            @this.DataSource = lstItems;
            @this.ValueMember = ResourceStrings.GetString(4336);
            @this.DisplayMember = ResourceStrings.GetString(4343);
            // A constant is added to the entry count before the limit is applied, so the row count
            // here differs from the lookup version for the same list.
            @this.DropDownRows = TextLayoutCache.Limit(lstItems.Count + StateCodes.GetConstant(1256),
                StateCodes.GetConstant(1260));
            @this.TextEditStyle = (TextEditStyles)StateCodes.GetConstant(1264);

            string nullText;
            // A non-empty list gets a placeholder built from valueMember. An empty one gets a
            // placeholder built from displayMembers.
            if (!Sequences.None(lstItems))
            {
                nullText = Holder0332.Combine(SentinelHolder067.Get(), valueMember);
            }
            else
            {
                nullText = Holder0332.Combine(StaticHolder924.Get(), displayMembers);
            }
            @this.NullText = nullText;
        }

        /// <summary>
        /// The PopulateReferencePlanes.
        /// </summary>
        /// <param name="this">The <see cref="RepositoryItemLookUpEdit"/>.</param>
        /// <param name="adding">The adding<see cref="bool"/>.</param>
        /// <param name="document">The document<see cref="Document"/>.</param>
        /// <param name="pView">The pView<see cref="View"/>.</param>
        public static void PopulateReferencePlanes(this RepositoryItemLookUpEdit @this,
            bool adding, Document document, View pView = null)
        {
            // A single name map is shared by every group writer created in the loop. Its two
            // dictionaries are created before the loop so all groups write into the same maps.
            ReferencePlaneNameMap nameMap = new ReferencePlaneNameMap();
            // With no view, planes are collected from the whole document. With a view, the
            // collector is limited to that view's elements.
            FilteredElementCollector collector = pView == null
                ? new FilteredElementCollector(document)
                : new FilteredElementCollector(document, pView.Id);

            // Planes are ordered by name, then by index, and grouped by label. LINQ GroupBy keeps
            // groups in the order of their first element, so that sort order carries into the
            // loop.
            var refPlanesSort = collector.OfClass(typeof(ReferencePlane))
                .Cast<ReferencePlane>()
                .OrderBy(CachedDelegates.Instance.GetPlaneName)
                .ThenBy(CachedDelegates.Instance.GetPlaneIndex)
                .GroupBy(CachedDelegates.Instance.GetPlaneLabel);

            nameMap.PlaneNames = new Dictionary<ReferencePlane, string>();
            nameMap.PlaneNameLookup = new Dictionary<string, string>();

            foreach (var referencePlaneGroup in refPlanesSort)
            {
                ReferencePlaneGroupWriter writer = new ReferencePlaneGroupWriter();
                writer.NameMap = nameMap;
                writer.PlaneGroup = referencePlaneGroup;
                // A group larger than the constant has every plane written through
                // WritePlaneGroup. Otherwise only the group's first plane is added, under the
                // group key, and any others in it are dropped.
                if (writer.PlaneGroup.Count() > StateCodes.GetConstant(1268))
                {
                    SequenceHelpers.ForEach(writer.PlaneGroup, writer.WritePlaneGroup);
                }
                else
                {
                    writer.NameMap.AddPlaneName(writer.PlaneGroup.First(), writer.PlaneGroup.Key);
                }
            }

            string valueMember = SingletonHolder02511.Get();
            // When adding, the lookup is bound to the string-keyed PlaneNameLookup. Otherwise it
            // is bound to PlaneNames, keyed by the ReferencePlane objects.
            if (adding)
            {
                PopulateLookUpEdit(@this, nameMap.PlaneNameLookup, valueMember, MessageIcons.Value);
                return;
            }
            PopulateLookUpEdit(@this, nameMap.PlaneNames, valueMember, MessageIcons.Value);
        }

        /// <summary>
        /// The PopulateYesNoChoices.
        /// </summary>
        /// <param name="this">The <see cref="RepositoryItemLookUpEdit"/>.</param>
        public static void PopulateYesNoChoices(this RepositoryItemLookUpEdit @this)
        {
            // Dictionary.Add throws on a duplicate key, so the two constants must convert to
            // different booleans or this method fails.
            var dic = new Dictionary<bool, string>();
            dic.Add(StateCodes.GetConstant(1272) != 0, InstanceHolder0858.Get());
            dic.Add(StateCodes.GetConstant(1276) != 0, SingletonHolder08511.Get());
            PopulateLookUpEdit(@this, dic, InstanceHolder0828.Get(), MessageIcons.Value);
        }

        /// <summary>
        /// The ResetRadioGroupSelection.
        /// </summary>
        /// <param name="this">The <see cref="RadioGroup"/>.</param>
        public static void ResetRadioGroupSelection(this RadioGroup @this)
        {
            // The current index is saved, replaced with another value, then written back. This
            // makes the final assignment a real change instead of writing the same value again. An
            // empty item list skips the whole step.
            var selectedIndex = @this.SelectedIndex;
            if (@this.Properties.Items.Any())
            {
                // The temporary index is picked according to whether the current index equals a
                // constant.
                @this.SelectedIndex = selectedIndex == StateCodes.GetConstant(1280)
                    ? StateCodes.GetConstant(1288)
                    : StateCodes.GetConstant(1284);
                @this.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// The BindCheckEditChanged.
        /// </summary>
        /// <param name="this">The <see cref="CheckEdit"/>.</param>
        public static void BindCheckEditChanged(this CheckEdit @this)
        {
            // The setter keeps the target check box, and SetChecked runs once for each value
            // produced by SingletonHolder1128.Range between the two constants.
            CheckEditSetter setter = new CheckEditSetter();
            setter.CheckBox = @this;
            SequenceHelpers.ForEach(
                SingletonHolder1128.Range(StateCodes.GetConstant(1292), StateCodes.GetConstant(1296)),
                setter.SetChecked);
        }

        /// <summary>
        /// The ArrangeCheckEdits.
        /// </summary>
        /// <param name="this">The <see cref="IEnumerable{CheckEdit}"/>.</param>
        /// <param name="checkEdit">The checkEdit<see cref="CheckEdit"/>.</param>
        public static void ArrangeCheckEdits(this IEnumerable<CheckEdit> @this, CheckEdit checkEdit = null)
        {
            // An explicit checkEdit is used as the source. Otherwise the first box is used, which
            // leaves the source null for an empty sequence.
            CheckEditGroupSync groupSync = new CheckEditGroupSync();
            groupSync.CheckBoxes = @this;
            groupSync.SourceCheckBox = checkEdit;
            if (groupSync.SourceCheckBox == null)
            {
                groupSync.SourceCheckBox = groupSync.CheckBoxes.FirstOrDefault();
            }
            // Every box is subscribed before any is cleared, so handlers are attached by the time
            // the clearing pass runs.
            SequenceHelpers.ForEach(groupSync.CheckBoxes, groupSync.Subscribe);

            // OrderBy on a boolean key puts false before true and keeps the original order among
            // ties. Boxes that MatchesSource rejects are therefore cleared before those it
            // accepts.
            var checkEdits = groupSync.CheckBoxes.OrderBy(groupSync.MatchesSource);
            SequenceHelpers.ForEach(checkEdits, CachedDelegates.Instance.ClearCheckEdit);
        }

        /// <summary>
        /// The RaiseCheckedChanged.
        /// </summary>
        /// <param name="this">The <see cref="CheckEdit"/>.</param>
        public static void RaiseCheckedChanged(this CheckEdit @this)
        {
            // The check state is reset before the handler is attached and called, so the direct
            // call sees the reset value.
            ResetCheckState(@this);
            // Removing the handler first means repeated calls leave exactly one subscription.
            // Removing a handler that is not attached has no effect.
            @this.CheckedChanged -= ControlExtensions.EventHandlers.HandleSenderEvent;
            @this.CheckedChanged += ControlExtensions.EventHandlers.HandleSenderEvent;
            // The handler is also run once right away with the check box as sender, without
            // waiting for a user change.
            ControlExtensions.EventHandlers.HandleSenderEvent(@this, EventArgs.Empty);
        }

        /// <summary>
        /// The ResetCheckState.
        /// </summary>
        /// <param name="this">The <see cref="CheckEdit"/>.</param>
        private static void ResetCheckState(this CheckEdit @this)
        {
            // The value read through StaticHolder127 is converted by CheckValueConverter and
            // written back through AspenHolder.
            AspenHolder.Set(@this, CheckValueConverter.Convert(StaticHolder127.Get(@this)));
        }

        /// <summary>
        /// The SetToolTip.
        /// </summary>
        /// <param name="this">The <see cref="BaseControl"/>.</param>
        /// <param name="toolTipTitle">The toolTipTitle<see cref="string"/>.</param>
        /// <param name="toolTipText">The toolTipText<see cref="string"/>.</param>
        /// <param name="iconName">The iconName<see cref="string"/>.</param>
        public static void SetToolTip(this BaseControl @this, string toolTipTitle, string toolTipText, string iconName)
        {
            SuperToolTipSetupArgs args = new SuperToolTipSetupArgs();
            // A blank title falls back to the control's current Text. The body text is used as
            // given, even when blank.
            args.Title.Text = TextUtilities.IfNullOrWhiteSpaceT(toolTipTitle, @this.Text);
            args.Contents.Text = toolTipText;

            // An image is attached only when iconName is non-blank. It is looked up by that name
            // in the project's resource manager.
            if (!TextUtilities.IsNullEmptyOrWhiteSpace(iconName))
            {
                args.Contents.Image = Properties.Resources.ResourceManager.GetObject(iconName).To<System.Drawing.Image>();
            }

            // A new SuperToolTip is built from the arguments on each call and replaces whatever
            // tooltip the control already had.
            SuperToolTip s = new SuperToolTip();
            s.Setup(args);

            @this.SuperTip = s;
        }
    }
}
