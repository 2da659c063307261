/*
 * Implements a DevExpress PopupContainerEdit that shows a ListBoxControl of names in its popup,
 * building the list box and a PopupContainerControl in the constructor. RefreshItems fills the
 * list from Items.Values minus Items.ExcludedValues. Text changes, mouse downs and most key downs
 * reach RefreshItems only through QueueRefresh. A mouse down on a list row or certain keys in
 * OnKeyDown go through InsertItem, which writes a formatted item into the editor.
 * ParameterItemRegex is static, so other code can use it without an instance: in "a<b>c" it
 * matches "<b>" with group 1 "b", and in "<<x>" only "<x>".
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace alleBex
{
  [ToolboxItem(true)]
  internal sealed partial class ExportItem : PopupContainerEdit
  {
    private readonly PopupContainerControl itemsListContainer;
    private readonly ListBoxControl itemsListBox;
    /// <summary>
    /// The field is readonly, so it always refers to the same list, and ValidItems hands out that
    /// instance.
    /// </summary>
    private readonly BindingList<string> validItems = new BindingList<string>();
    private const char ItemOpenChar = '<';
    private const char ItemCloseChar = '>';
    /// <summary>
    /// Built once, when the type initializes, from a resource format string and two characters read
    /// from StateCodes.
    /// </summary>
    private static readonly Regex itemRegex = InstanceHolder204.Invoke(MessageFormatter2.Invoke(ResourceStrings.Get(141476), (object) (char) StateCodes.GetConstant(27804), (object) (char) StateCodes.GetConstant(27808)));
    /// <summary>
    /// A parameter item of a dynamic name: the parameter's name between the open and close
    /// characters. The dynamic names' readers replace each item with a value.
    /// </summary>
    internal static readonly Regex ParameterItemRegex = new Regex($"{ItemOpenChar}([^{ItemOpenChar}{ItemCloseChar}]+){ItemCloseChar}");
    /// <summary>
    /// Backs LastKnownItem and may be null.
    /// </summary>
    private Match lastKnownItem;
    private bool cancelNextPopup;

    /// <summary>
    /// Both constructors call SyncTargetType.Initialize, so it runs once for the type and again for
    /// each instance.
    /// </summary>
    static ExportItem() => SyncTargetType.Initialize();

    public ExportItem()
    {
      SyncTargetType.Initialize();
      // The list box must exist before the following calls, which reach it through
      // CalloutRegistry.Invoke(this) and subscribe ItemsListBox_MouseDown to it.
      this.itemsListBox = new ListBoxControl();
      TypeHolder023.Call(CalloutRegistry.Invoke(this), ErrorCatalog.Invoke(this));
      SingletonHolder0766.Call(CalloutRegistry.Invoke(this), (DockStyle) StateCodes.GetConstant(27812));
      MouseDownSubscriber.Call(CalloutRegistry.Invoke(this), new MouseEventHandler(this.ItemsListBox_MouseDown));
      // The container is created only after the list box is set up, and the final call passes
      // CalloutRegistry.Invoke(this) to ControlCollectionAdder.
      this.itemsListContainer = new PopupContainerControl();
      ControlCollectionAdder.Call(SlotHolder982.Call(StaticHolder65.Invoke(this)), CalloutRegistry.Invoke(this));
    }

    internal PopupContainerControl ItemsListContainer => this.itemsListContainer;

    internal ListBoxControl ItemsListBox => this.itemsListBox;

    internal BindingList<string> ValidItems => this.validItems;

    internal Match LastKnownItem
    {
      get => this.lastKnownItem;
      set => this.lastKnownItem = value;
    }

    private static Regex ItemRegex => ExportItem.itemRegex;

    public override string EditorTypeName => ResourceStrings.Get(141418);

    /// <summary>
    /// With Content visibility, the designer serializes the members of Items rather than the
    /// property itself, which has no setter.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public SyncTargetType Items
    {
      get => FourthObjectCaster.Cast(SingletonHolder0706.Invoke(this));
    }

    internal bool CancelNextPopup
    {
      get => this.cancelNextPopup;
      set => this.cancelNextPopup = value;
    }

    protected override void OnLostFocus(EventArgs e)
    {
      // The whole handler is skipped when InstanceHolder0279 is true for the editor, and the same
      // check is applied to the popup form.
      if (!InstanceHolder0279.Invoke(this))
      {
        PopupBaseForm popupBaseForm = SelfInstanceHolder0452.Call(this);
        int num;
        // Without a popup form, num takes a StateCodes constant; otherwise it is 1 or 0 from the
        // comparison. Zero ends the handler.
        if (popupBaseForm == null)
          num = StateCodes.GetConstant(27596);
        else
          num = (InstanceHolder0279.Invoke(popupBaseForm) ? 1 : 0) == StateCodes.GetConstant(27600) ? 1 : 0;
        if (num == 0)
          return;
        // A null value becomes an empty string, so the filter and both length calls always receive
        // a string.
        string text = StringCaster.CastToString(SelfHolder050.Call(this) ?? "");
        string str = ConnectorFilters.Apply(text);
        // num1 is the value StaticHolder305 gives for the filtered text minus the value for the
        // original text. When it is not below the constant, the text stays as it is.
        int num1 = StaticHolder305.Call(str) - StaticHolder305.Call(text);
        if (num1 >= StateCodes.GetConstant(27604))
          return;
        SelfHolder0623.Call(this, str);
        InstanceHolder11110.Invoke(this, SingletonHolder853.Invoke(StaticHolder0237.Invoke(this) + num1, StateCodes.GetConstant(27608)));
      }
    }

    protected override void OnPopupClosing(CloseUpEventArgs e)
    {
      SingletonHolder0584.Invoke(this, e);
      // The same setter is used in the last branch of OnMouseDown and in the early-exit key branch
      // of OnKeyDown.
      SingletonHolder1206.Invoke(this, StateCodes.GetConstant(27612) != 0);
    }

    private void InsertItem(string item)
    {
      // Wraps the item between two characters read from StateCodes, using a resource format
      // string.
      string str = ReportBuilder2.Invoke(ResourceStrings.Get(141457), (object) (char) StateCodes.GetConstant(27616), item, (object) (char) StateCodes.GetConstant(27620));
      // With a stored match, old comes from SharedHolder068, given the text and the match's two
      // read values. Without a match, old is the text unchanged.
      string old = SingletonHolder0382.Invoke(this) != null ? SharedHolder068.Call(CachedSlot.Call(this), InstanceHolder09810.Call(SingletonHolder0382.Invoke(this)), InstanceHolder95.Call(SingletonHolder0382.Invoke(this))) : CachedSlot.Call(this);
      Match match = SingletonHolder0382.Invoke(this);
      int index = match != null ? InstanceHolder09810.Invoke(match) : StaticHolder0237.Invoke(this);
      // The new position lands just past the inserted string. For example, an index of 4 and a
      // value of 6 from StaticHolder305 give 10.
      int startIndex = index + StaticHolder305.Call(str);
      Tag16.Call(this, StaticHolder533.Call(old, index, str));
      InstanceHolder11110.Invoke(this, startIndex);
      // After the insertion, two values are reset from constants and StaticHolder955 is called, as
      // OnMouseDown and OnKeyDown also do.
      InstanceHolder0723.Invoke(this, StateCodes.GetConstant(27624));
      ListBoxIndexSetter.Call(CalloutRegistry.Invoke(this), StateCodes.GetConstant(27628));
      StaticHolder955.Call(this);
    }

    private void RefreshItems()
    {
      InstanceHolder0687.Call(this);
      // The list offers the names given to the editor, less those it must not offer.
      BindingList<string> items = ErrorCatalog.Invoke(this);
      // Clearing first keeps repeated refreshes from piling up entries. A value that appears twice
      // in Values is added twice.
      items.Clear();
      foreach (string value in this.Items.Values.Where(value => !this.Items.ExcludedValues.Contains(value)))
        items.Add(value);
      ItemsBinder.Call(this.Items, StaticHolder65.Invoke(this));
      SharedInstanceHolder119.Call(this);
      // The value is read before the rebinding calls and written back after them.
      int num = StaticHolder0237.Invoke(this);
      bool flag = SentinelHolder025.Invoke(this);
      InstanceHolder11110.Invoke(this, num);
      Holder0303.Call(this);
    }

    private void ItemsListBox_MouseDown(
      object sender,
      MouseEventArgs e)
    {
      // Only mouse downs whose sender is the same reference as CalloutRegistry.Invoke(this) are
      // handled.
      if ((object) CalloutRegistry.Invoke(this) != sender)
        return;
      int index = HazeGovernor.Call(CalloutRegistry.Invoke(this), TypeHolder085.Call(e));
      // The sentinel index means no row was hit, so nothing is inserted.
      if (index == StateCodes.GetConstant(27676))
        return;
      this.InsertItem(SingletonHolder09311.Call(ErrorCatalog.Invoke(this), index));
    }

    private void QueueRefresh()
    {
      // The refresh is only handed on when SlotHolder103 is true and InstanceHolder84 is false.
      // The returned IAsyncResult is neither kept nor awaited.
      if (!SlotHolder103.Invoke(this) || InstanceHolder84.Call(this))
        return;
      IAsyncResult asyncResult = StaticHolder0285.Invoke(this, new Action(this.RefreshItems));
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      EditHitInfo editHitInfo = SelfHolder059.Call(StateHolder15.Invoke(this), TypeHolder085.Call(e));
      EditorButtonObjectInfoArgs buttonObjectInfoArgs = EditorButtonObjectInfoArgsCaster.TryAsEditorButtonObjectInfoArgs(SignalBus2.Call(editHitInfo));
      // The hit button is compared by reference with an entry read from Items.
      if (buttonObjectInfoArgs != null && (object) SentinelHolder085.Call(buttonObjectInfoArgs) == (object) SingletonHolder05010.Call(InstanceHolder1212.Call(this.Items), StateCodes.GetConstant(27680)))
      {
        if (SingletonHolder0811.Call(CalloutRegistry.Invoke(this)))
        {
          StaticHolder955.Call(this);
        }
        else if (SingletonHolder0382.Invoke(this) == null || !((InstanceHolder09810.Call(SingletonHolder0382.Invoke(this)) + InstanceHolder95.Call(SingletonHolder0382.Invoke(this)) != StaticHolder0237.Invoke(this) || ItemIndexChecker.Call(CachedSlot.Call(this), StaticHolder0237.Invoke(this) - StateCodes.GetConstant(27684)) != StateCodes.GetConstant(27688)) && InstanceHolder09810.Call(SingletonHolder0382.Invoke(this)) != StaticHolder0237.Invoke(this)))
        {
          // This branch writes a two-character string at the current position and moves that
          // position forward by a constant.
          int num = StaticHolder0237.Invoke(this);
          Tag16.Call(this, StaticHolder533.Call(CachedSlot.Call(this), num, MessageFormatter2.Invoke(ResourceStrings.Get(65772), (object) (char) StateCodes.GetConstant(27692), (object) (char) StateCodes.GetConstant(27696))));
          InstanceHolder11110.Invoke(this, num + StateCodes.GetConstant(27700));
        }
      }
      else
      {
        // A hit on anything other than that button only sets the flag.
        SingletonHolder1206.Invoke(this, StateCodes.GetConstant(27704) != 0);
      }
      // Every path through this method ends by queueing a refresh.
      this.QueueRefresh();
    }

    protected override void OnTextChanged(EventArgs e) => this.QueueRefresh();

    protected override void OnKeyDown(KeyEventArgs e)
    {
      bool flag = (byte) StateCodes.GetConstant(27708) != 0;
      Keys keyCode;
      if (Holder0923.Call(CalloutRegistry.Invoke(this)))
      {
        if (SingletonHolder0811.Call(CalloutRegistry.Invoke(this)))
        {
          keyCode = InstanceHolder62.Call(e);
          // Keys up to the constant are checked for two codes that insert the selected entry.
          // Higher codes are checked for the two codes that move the selection.
          if ((int) keyCode <= StateCodes.GetConstant(27712))
          {
            if ((int) keyCode == StateCodes.GetConstant(27716) || (int) keyCode == StateCodes.GetConstant(27720))
            {
              this.InsertItem(ObjectAsStringCaster.AsString(SelectedValueReader.Call(CalloutRegistry.Invoke(this))));
              flag = (byte) StateCodes.GetConstant(27732) != 0;
            }
          }
          else if ((int) keyCode == StateCodes.GetConstant(27724))
          {
            ListBoxControl itemsListBox2 = CalloutRegistry.Invoke(this);
            int num2 = ConstantHolder95.Call(itemsListBox2);
            // The selection moves by a constant, and the handler returns without queueing a
            // refresh.
            ListBoxIndexSetter.Call(itemsListBox2, num2 - StateCodes.GetConstant(27744));
            SlotHolder412.Call(e, StateCodes.GetConstant(27748) != 0);
            return;
          }
          else if ((int) keyCode == StateCodes.GetConstant(27728))
          {
            ListBoxControl itemsListBox1 = CalloutRegistry.Invoke(this);
            int num1 = ConstantHolder95.Call(itemsListBox1);
            ListBoxIndexSetter.Call(itemsListBox1, num1 + StateCodes.GetConstant(27736));
            SlotHolder412.Call(e, StateCodes.GetConstant(27740) != 0);
            return;
          }
        }
        else
        {
          keyCode = InstanceHolder62.Call(e);
          bool flag1;
          // With the list not in the first state, the two codes are marked through SlotHolder412
          // and other keys are left alone.
          if ((int) keyCode == StateCodes.GetConstant(27752) || (int) keyCode == StateCodes.GetConstant(27756))
            flag1 = (byte) StateCodes.GetConstant(27760) != 0;
          else
            flag1 = (byte) StateCodes.GetConstant(27764) != 0;
          if (flag1)
            SlotHolder412.Call(e, StateCodes.GetConstant(27768) != 0);
        }
      }
      keyCode = InstanceHolder62.Call(e);
      // This key marks the event, calls StaticHolder955, sets the flag and returns before any
      // refresh.
      if ((int) keyCode == StateCodes.GetConstant(27772))
      {
        SlotHolder412.Call(e, StateCodes.GetConstant(27780) != 0);
        StaticHolder955.Call(this);
        SingletonHolder1206.Invoke(this, StateCodes.GetConstant(27784) != 0);
        return;
      }
      if ((int) keyCode == StateCodes.GetConstant(27776))
        flag = (byte) StateCodes.GetConstant(27788) != 0;
      // A refresh is queued only when flag still holds its value here.
      if (flag)
        this.QueueRefresh();
    }

    private bool IsItemAtCaret(Match match)
    {
      // A match counts as at the caret only through two checks: its first value is below the caret
      // plus a constant, and the caret lies within the first value plus the second. Otherwise, a
      // constant decides the result.
      if (InstanceHolder09810.Call(match) < StaticHolder0237.Invoke(this) + StateCodes.GetConstant(27792))
        return (StaticHolder0237.Invoke(this) > InstanceHolder09810.Call(match) + InstanceHolder95.Call(match) ? 1 : 0) == StateCodes.GetConstant(27796);
      return StateCodes.GetConstant(27800) != 0;
    }
  }
}
