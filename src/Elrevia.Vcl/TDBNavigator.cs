/*
 * Implements a data-aware navigator panel: a row of ten buttons that move through, edit, post,
 * cancel and refresh the dataset behind an attached TDataSource. The constructor builds the
 * buttons and default hints. SetSize, CalcMinSize and the size messages keep the buttons laid out
 * across the panel. The data link calls DataChanged, EditingChanged and ActiveChanged to enable or
 * disable buttons from the dataset state. Clicks, whether from the mouse or the Space key, go
 * through ClickHandler to BtnClick. BtnClick raises BeforeAction, calls the matching dataset
 * method, then raises OnClick. Loaded redoes layout, hints and button states that are skipped
 * while the form is streaming.
 */
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Elrevia.Vcl
{
  [TUnitName("Elrevia.Vcl.DBCtrls")]
  public class TDBNavigator : TCustomPanel
  {
    /// <summary>
    /// Link to the data source; its notifications drive DataChanged, EditingChanged and
    /// ActiveChanged, and it is freed in Destroy.
    /// </summary>
    internal TNavDataLink FDataLink;
    /// <summary>
    /// Set of buttons to show; each button's Visible flag is read from the bit at that button's
    /// index.
    /// </summary>
    internal TNavButtonSet FVisibleButtons;
    /// <summary>
    /// User-supplied hints, matched to buttons by position; its OnChange handler re-runs InitHints.
    /// </summary>
    internal TStrings FHints;
    /// <summary>
    /// Default hints built once by InitHints, one per button in enum order.
    /// </summary>
    internal TStrings FDefHints;
    /// <summary>
    /// Width given to each visible button, recomputed by SetSize; any remainder pixels are spread
    /// on top of it.
    /// </summary>
    internal int ButtonWidth;
    /// <summary>
    /// Smallest allowed button size, set by InitButtons and used by CalcMinSize as the per-button
    /// minimum.
    /// </summary>
    internal TPoint MinBtnSize;
    internal ENavClick FOnNavClick;
    internal ENavClick FBeforeAction;
    /// <summary>
    /// Button that holds keyboard focus inside the panel, moved by the arrow keys and mouse presses
    /// and clicked by Space.
    /// </summary>
    internal TNavigateBtn FocusedButton;
    internal bool FConfirmDelete;
    internal bool FFlat;
    /// <summary>
    /// Buttons indexed by casting TNavigateBtn to int, filled by InitButtons from nbFirst through
    /// nbRefresh.
    /// </summary>
    protected internal TNavButton[] Buttons = new TNavButton[10];

    /// <summary>
    /// Returns the default hint for a button by passing its VDBConsts key to
    /// __n1ed976cf218efd4876055e6d; any value outside the listed buttons yields an empty string.
    /// </summary>
    internal string BtnHintId(TNavigateBtn AButton)
    {
      string smth;
      switch (AButton)
      {
        case TNavigateBtn.nbFirst:
          smth = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (VDBConsts), "Elrevia.Vcl.VDBConsts:SFirstRecord");
          break;
        case TNavigateBtn.nbPrior:
          smth = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (VDBConsts), "Elrevia.Vcl.VDBConsts:SPriorRecord");
          break;
        case TNavigateBtn.nbNext:
          smth = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (VDBConsts), "Elrevia.Vcl.VDBConsts:SNextRecord");
          break;
        case TNavigateBtn.nbLast:
          smth = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (VDBConsts), "Elrevia.Vcl.VDBConsts:SLastRecord");
          break;
        case TNavigateBtn.nbInsert:
          smth = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (VDBConsts), "Elrevia.Vcl.VDBConsts:SInsertRecord");
          break;
        case TNavigateBtn.nbDelete:
          smth = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (VDBConsts), "Elrevia.Vcl.VDBConsts:SDeleteRecord");
          break;
        case TNavigateBtn.nbEdit:
          smth = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (VDBConsts), "Elrevia.Vcl.VDBConsts:SEditRecord");
          break;
        case TNavigateBtn.nbPost:
          smth = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (VDBConsts), "Elrevia.Vcl.VDBConsts:SPostEdit");
          break;
        case TNavigateBtn.nbCancel:
          smth = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (VDBConsts), "Elrevia.Vcl.VDBConsts:SCancelEdit");
          break;
        case TNavigateBtn.nbRefresh:
          smth = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (VDBConsts), "Elrevia.Vcl.VDBConsts:SRefreshRecord");
          break;
        default:
          smth = "";
          break;
      }
      return smth;
    }

    /// <summary>
    /// Records the pressed button as the focused one. If the panel can take focus and does not have
    /// it, it grabs focus, and WMSetFocus then repaints the button. If it already has focus and the
    /// button changed, it repaints the old and new buttons so the focus mark moves.
    /// </summary>
    internal void BtnMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      TNavigateBtn index = this.FocusedButton;
      this.FocusedButton = (Sender as TNavButton).Index;
      if (this.TabStop && (IntPtr) Windows.GetFocus() != this.Handle && this.CanFocus())
      {
        this.SetFocus();
      }
      else
      {
        if (!this.TabStop || (IntPtr) Windows.GetFocus() != this.Handle || index == this.FocusedButton)
          return;
        ((TControl) this.Buttons[(int) index]).Invalidate();
        ((TControl) this.Buttons[(int) this.FocusedButton]).Invalidate();
      }
    }

    internal void ClickHandler(object Sender)
    {
      this.BtnClick((Sender as TNavButton).Index);
    }

    internal TDataSource GetDataSource()
    {
      return this.FDataLink.DataSource;
    }

    /// <summary>
    /// At design time, outside streaming and with no custom hints, returns the defaults so the
    /// designer shows them. Otherwise it returns the custom list, which may be empty.
    /// </summary>
    internal TStrings GetHints()
    {
      TStrings tstrings;
      if ((TComponentHelper.get_ComponentState((Component) this) & TComponentState.csDesigning) != 0 && (TComponentHelper.get_ComponentState((Component) this) & TComponentState.csWriting) == 0 && (TComponentHelper.get_ComponentState((Component) this) & TComponentState.csReading) == 0 && this.FHints.Count == 0)
        tstrings = this.FDefHints;
      else
        tstrings = this.FHints;
      return tstrings;
    }

    internal void HintsChanged(object Sender)
    {
      this.InitHints();
    }

    /// <summary>
    /// Creates the buttons left to right, each MinBtnSize wide, so button i starts at x = i * 20.
    /// Each button's glyph is loaded from the resource "DBN_" plus its BtnTypeName entry, and the
    /// image is split into two glyphs. Visibility comes from FVisibleButtons. Clicks and mouse
    /// presses are routed back to this panel. Final sizes are set later by SetSize.
    /// </summary>
    internal void InitButtons()
    {
      Assembly executingAssembly = Assembly.GetExecutingAssembly();
      this.MinBtnSize = Units.Types.Point(20, 18);
      int x = 0;
      TNavigateBtn index = TNavigateBtn.nbFirst;
      do
      {
        TNavButton tnavButton = new TNavButton(this);
        tnavButton.Flat = this.Flat;
        tnavButton.Index = index;
        tnavButton.Visible = ((int) index < 16 ? (int) this.FVisibleButtons & 1 << (int) index : 0) != 0;
        tnavButton.Enabled = true;
        ((TControl) tnavButton).SetBounds(x, 0, this.MinBtnSize.X, this.MinBtnSize.Y);
        tnavButton.Glyph.LoadFromResourceName(SysUtils.Format("DBN_%s", new object[1]
        {
          (object) DBCtrls.BtnTypeName[(int) index]
        }), "Elrevia.Vcl.DBCtrls", executingAssembly, (CultureInfo) null);
        tnavButton.NumGlyphs = (TNumGlyphs) 2;
        tnavButton.Enabled = false;
        tnavButton.Enabled = true;
        tnavButton.OnClick = new TNotifyEvent(this.ClickHandler);
        tnavButton.OnMouseDown = new TMouseEvent(this.BtnMouseDown);
        ((TControl) tnavButton).Parent = (TWinControl) this;
        this.Buttons[(int) index] = tnavButton;
        x += this.MinBtnSize.X;
        ++index;
      }
      while (index != TNavigateBtn.nbRefresh + 1);
      // Only Prior and Next get nsAllowTimer.
      this.Buttons[(int) TNavigateBtn.nbPrior].NavStyle = this.Buttons[(int) TNavigateBtn.nbPrior].NavStyle | TNavButtonStyle.nsAllowTimer;
      this.Buttons[(int) TNavigateBtn.nbNext].NavStyle = this.Buttons[(int) TNavigateBtn.nbNext].NavStyle | TNavButtonStyle.nsAllowTimer;
    }

    /// <summary>
    /// Builds the defaults on the first call only, then resets every button's hint to its default.
    /// It then overlays custom hints by position. Entries for which __n5c13c701d68c16d38d30a747
    /// against an empty string returns zero keep the default. Entries past the last button are
    /// ignored because of the break at nbRefresh.
    /// </summary>
    internal void InitHints()
    {
      if (this.FDefHints == null)
      {
        this.FDefHints = new TStringList();
        TNavigateBtn index = TNavigateBtn.nbFirst;
        do
        {
          this.FDefHints.Add(this.BtnHintId(index));
          ++index;
        }
        while (index != TNavigateBtn.nbRefresh + 1);
      }
      TNavigateBtn index1 = TNavigateBtn.nbFirst;
      do
      {
        ((TControl) this.Buttons[(int) index1]).Hint = this.FDefHints.get_Strings((int) index1);
        ++index1;
      }
      while (index1 != TNavigateBtn.nbRefresh + 1);
      TNavigateBtn index2 = TNavigateBtn.nbFirst;
      int count = this.FHints.Count - 1;
      for (int i = 0; i <= count; ++i)
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FHints.get_Strings(i), "") != 0)
          ((TControl) this.Buttons[(int) index2]).Hint = this.FHints.get_Strings(i);
        if (index2 == TNavigateBtn.nbRefresh)
          break;
        ++index2;
      }
    }

    /// <summary>
    /// Button states are refreshed right away unless the form is loading; in that case Loaded calls
    /// ActiveChanged instead. FreeNotification lets Notification clear the reference if the source
    /// is destroyed first.
    /// </summary>
    internal void SetDataSource(TDataSource Value)
    {
      this.FDataLink.DataSource = Value;
      if ((TComponentHelper.get_ComponentState((Component) this) & TComponentState.csLoading) == 0)
        this.ActiveChanged();
      if (Value == null)
        return;
      Value.FreeNotification((Component) this);
    }

    /// <summary>
    /// Skips the loop when the value is unchanged; otherwise it pushes the new Flat value to every
    /// button.
    /// </summary>
    internal void SetFlat(bool Value)
    {
      if (this.FFlat == Value)
        return;
      this.FFlat = Value;
      TNavigateBtn index = TNavigateBtn.nbFirst;
      do
      {
        this.Buttons[(int) index].Flat = Value;
        ++index;
      }
      while (index != TNavigateBtn.nbRefresh + 1);
    }

    /// <summary>
    /// Stores the list only when its text differs from the defaults. Assigning the default text
    /// clears the custom hints, so the defaults are not kept as custom values.
    /// </summary>
    internal void SetHints(TStrings Value)
    {
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value.Text, this.FDefHints.Text) != 0)
        this.FHints.Assign(Value);
      else
        this.FHints.Clear();
    }

    /// <summary>
    /// Lays the buttons out to fill W. It first raises W and H to the minimum, then splits W evenly
    /// among visible buttons and spreads the leftover pixels one per button. Example: aligned,
    /// W=245, ten visible: ButtonWidth=24, leftover 5, num4 starts at 5. The first button gets 24,
    /// the second 25 (num4 goes to -5, then back to 5), and so on, alternating. The total is 245.
    /// Hidden buttons are parked just past the right edge.
    /// </summary>
    internal void SetSize(ref int W, ref int H)
    {
      // Skipped while loading, because Loaded runs it, and before InitButtons has created the
      // buttons.
      if ((TComponentHelper.get_ComponentState((Component) this) & TComponentState.csLoading) != 0 || this.Buttons[0] == null)
        return;
      this.CalcMinSize(ref W, ref H);
      TNavigateBtn index1 = TNavigateBtn.nbFirst;
      int num1 = 0;
      do
      {
        if (this.Buttons[(int) index1].Visible)
          ++num1;
        ++index1;
      }
      while (index1 != TNavigateBtn.nbRefresh + 1);
      // With no visible button the count is treated as one, so the division below cannot divide by
      // zero.
      if (num1 == 0)
        ++num1;
      this.ButtonWidth = W / num1;
      int val2 = num1 * this.ButtonWidth;
      // Without alignment the panel shrinks to an exact multiple of the button width, so the
      // leftover is zero.
      if (this.Align == TAlign.alNone)
        W = val2;
      int num3 = W - val2;
      int x = 0;
      int num4 = num1 / 2;
      TNavigateBtn index2 = TNavigateBtn.nbFirst;
      do
      {
        if (this.Buttons[(int) index2].Visible)
        {
          int num5 = 0;
          if (num3 != 0)
          {
            num4 -= num3;
            if (num4 < 0)
            {
              num4 += num1;
              num5 = 1;
            }
          }
          ((TControl) this.Buttons[(int) index2]).SetBounds(x, 0, this.ButtonWidth + num5, this.Height);
          x += this.ButtonWidth + num5;
        }
        else
          ((TControl) this.Buttons[(int) index2]).SetBounds(this.Width + 1, 0, this.ButtonWidth, this.Height);
        ++index2;
      }
      while (index2 != TNavigateBtn.nbRefresh + 1);
    }

    /// <summary>
    /// Updates each button's Visible flag from the new set, relays out, and resizes the panel
    /// itself only when SetSize changed the size.
    /// </summary>
    internal void SetVisible(TNavButtonSet Value)
    {
      int w1 = this.Width;
      int h1 = this.Height;
      this.FVisibleButtons = Value;
      TNavigateBtn index = TNavigateBtn.nbFirst;
      do
      {
        this.Buttons[(int) index].Visible = ((int) index < 16 ? (int) this.FVisibleButtons & 1 << (int) index : 0) != 0;
        ++index;
      }
      while (index != TNavigateBtn.nbRefresh + 1);
      this.SetSize(ref w1, ref h1);
      if (w1 != this.Width || h1 != this.Height)
        base.SetBounds(this.Left, this.Top, w1, h1);
      this.Invalidate();
    }

    /// <summary>
    /// Relays out the buttons after the window has been resized, using the current Width and
    /// Height.
    /// </summary>
    [MessageMethod(Messages.WM_SIZE)]
    public virtual void WMSize(ref TWMSize Message)
    {
      base.WMSize(ref Message);
      int W = Width;
      int H = Height;
      this.SetSize(ref W, ref H);
    }

    /// <summary>
    /// Repaints only the focused button so its focus mark appears or disappears. The kill-focus
    /// handler below does the same.
    /// </summary>
    [MessageMethod(Messages.WM_SETFOCUS)]
    public virtual void WMSetFocus(ref TWMSetFocus Message)
    {
      ((TControl) this.Buttons[(int) this.FocusedButton]).Invalidate();
    }

    [MessageMethod(Messages.WM_KILLFOCUS)]
    public virtual void WMKillFocus(ref TWMKillFocus Message)
    {
      ((TControl) this.Buttons[(int) this.FocusedButton]).Invalidate();
    }

    /// <summary>
    /// A result of 1 is DLGC_WANTARROWS, so the dialog manager passes the arrow keys to KeyDown
    /// instead of using them to move focus.
    /// </summary>
    [MessageMethod(Messages.WM_GETDLGCODE)]
    public virtual void WMGetDlgCode(ref TWMNoParams Message)
    {
      Message.Result = new IntPtr(1);
    }

    /// <summary>
    /// Re-evaluates every button's enabled state when the panel is enabled or disabled, except
    /// while loading.
    /// </summary>
    [MessageMethod(Units.Controls.CM_ENABLEDCHANGED)]
    public virtual void CMEnabledChanged(ref TMessage Message)
    {
      base.CMEnabledChanged(ref Message);
      if ((TComponentHelper.get_ComponentState((Component) this) & TComponentState.csLoading) != 0)
        return;
      this.ActiveChanged();
    }

    /// <summary>
    /// Unless the move keeps the size, raises the proposed size to the minimum before the window
    /// changes. WindowPos is copied into a local, adjusted and assigned back so the change reaches
    /// the message.
    /// </summary>
    [MessageMethod(Messages.WM_WINDOWPOSCHANGING)]
    public virtual void WMWindowPosChanging(ref TWMWindowPosMsg Message)
    {
      base.WMWindowPosChanging(ref Message);
      if (((int) Message.WindowPos.flags & Windows.SWP_NOSIZE) != 0)
        return;
      tagWINDOWPOS windowPos = Message.WindowPos;
      this.CalcMinSize(ref windowPos.cx, ref windowPos.cy);
      Message.WindowPos = windowPos;
    }

    /// <summary>
    /// First and Prior are enabled unless at the beginning of the dataset; Next and Last are
    /// enabled unless at the end. Delete also needs a modifiable dataset and is disabled when Bof
    /// and Eof are both true, as in an empty dataset.
    /// </summary>
    protected internal void DataChanged()
    {
      bool flag1 = this.Enabled && this.FDataLink.Active && !this.FDataLink.DataSet.Bof;
      bool flag2 = this.Enabled && this.FDataLink.Active && !this.FDataLink.DataSet.Eof;
      this.Buttons[(int) TNavigateBtn.nbFirst].Enabled = flag1;
      this.Buttons[(int) TNavigateBtn.nbPrior].Enabled = flag1;
      this.Buttons[(int) TNavigateBtn.nbNext].Enabled = flag2;
      this.Buttons[(int) TNavigateBtn.nbLast].Enabled = flag2;
      TNavButton tnavButton = this.Buttons[(int) TNavigateBtn.nbDelete];
      tnavButton.Enabled = this.Enabled && this.FDataLink.Active && (this.FDataLink.DataSet.CanModify && (!this.FDataLink.DataSet.Bof || !this.FDataLink.DataSet.Eof));
    }

    /// <summary>
    /// Insert and Refresh need only a modifiable dataset. Edit is enabled when not editing, while
    /// Post and Cancel are enabled only during editing, so they toggle against Edit.
    /// </summary>
    protected internal void EditingChanged()
    {
      bool flag = this.Enabled && this.FDataLink.Active && this.FDataLink.DataSet.CanModify;
      this.Buttons[(int) TNavigateBtn.nbInsert].Enabled = flag;
      TNavButton tnavButton1 = this.Buttons[(int) TNavigateBtn.nbEdit];
      tnavButton1.Enabled = flag && !this.FDataLink.Editing;
      TNavButton tnavButton2 = this.Buttons[(int) TNavigateBtn.nbPost];
      tnavButton2.Enabled = flag && this.FDataLink.Editing;
      TNavButton tnavButton3 = this.Buttons[(int) TNavigateBtn.nbCancel];
      tnavButton3.Enabled = flag && this.FDataLink.Editing;
      this.Buttons[(int) TNavigateBtn.nbRefresh].Enabled = flag;
    }

    /// <summary>
    /// When the panel is enabled and the link active, recomputes navigation and editing states;
    /// otherwise it disables all buttons.
    /// </summary>
    protected internal void ActiveChanged()
    {
      if (this.Enabled && this.FDataLink.Active)
      {
        this.DataChanged();
        this.EditingChanged();
      }
      else
      {
        TNavigateBtn index = TNavigateBtn.nbFirst;
        do
        {
          this.Buttons[(int) index].Enabled = false;
          ++index;
        }
        while (index != TNavigateBtn.nbRefresh + 1);
      }
    }

    /// <summary>
    /// Redoes the steps skipped while streaming: layout, hints and button states, in that order.
    /// </summary>
    protected internal override void Loaded()
    {
      base.Loaded();
      int W = this.Width;
      int H = this.Height;
      this.SetSize(ref W, ref H);
      if (W != this.Width || H != this.Height)
        base.SetBounds(this.Left, this.Top, W, H);
      this.InitHints();
      this.ActiveChanged();
    }

    /// <summary>
    /// Left and Right move the focus to the nearest visible button and repaint both buttons. Space
    /// clicks the focused button if it is enabled, which goes through ClickHandler to BtnClick.
    /// Other keys are ignored.
    /// </summary>
    protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
    {
      TNavigateBtn index1 = this.FocusedButton;
      switch (Key)
      {
        // Steps left past hidden buttons. The walk stops at nbFirst whether or not that button is
        // visible.
        case Windows.VK_LEFT:
          TNavigateBtn index2 = this.FocusedButton;
          do
          {
            if (index2 > TNavigateBtn.nbFirst)
              --index2;
          }
          while (index2 > TNavigateBtn.nbFirst && !this.Buttons[(int) index2].Visible);
          if (index2 != this.FocusedButton)
          {
            this.FocusedButton = index2;
            ((TControl) this.Buttons[(int) index1]).Invalidate();
            ((TControl) this.Buttons[(int) this.FocusedButton]).Invalidate();
          }
          break;
        case Windows.VK_RIGHT:
          // Steps right past hidden buttons. Focus moves only if the button reached is visible, so
          // a hidden last button leaves focus where it was.
          if (index1 < TNavigateBtn.nbRefresh)
          {
            TNavigateBtn index3 = index1;
            do
            {
              ++index3;
            }
            while (index3 != TNavigateBtn.nbRefresh && !this.Buttons[(int) index3].Visible);
            if (this.Buttons[(int) index3].Visible)
            {
              this.FocusedButton = index3;
              ((TControl) this.Buttons[(int) index1]).Invalidate();
              ((TControl) this.Buttons[(int) index3]).Invalidate();
            }
          }
          break;
        case Windows.VK_SPACE:
          if (this.Buttons[(int) this.FocusedButton].Enabled)
            this.Buttons[(int) this.FocusedButton].Click();
          break;
      }
    }

    /// <summary>
    /// When the attached data source is removed, clears the reference through the property so the
    /// link and button states update. The null check covers notifications that arrive after Destroy
    /// has freed the link.
    /// </summary>
    protected internal override void Notification(
      Component AComponent,
      TOperation Operation)
    {
      base.Notification(AComponent, Operation);
      if (Operation != TOperation.opRemove || this.FDataLink == null || !object.Equals((object) AComponent, (object) this.DataSource))
        return;
      this.DataSource = (TDataSource) null;
    }

    /// <summary>
    /// Raises W and H to at least MinBtnSize per visible button, for example ten visible: W at
    /// least 200 and H at least 18. Without alignment it then rounds W down to a multiple of the
    /// count, so 205 becomes 200. It returns early while loading or before the buttons exist.
    /// </summary>
    protected internal void CalcMinSize(ref int W, ref int H)
    {
      if ((TComponentHelper.get_ComponentState((Component) this) & TComponentState.csLoading) != 0 || this.Buttons[0] == null)
        return;
      TNavigateBtn index = TNavigateBtn.nbFirst;
      int num1 = 0;
      do
      {
        if (this.Buttons[(int) index].Visible)
          ++num1;
        ++index;
      }
      while (index != TNavigateBtn.nbRefresh + 1);
      if (num1 == 0)
        ++num1;
      int val1_1 = W;
      int val2_1 = num1 * this.MinBtnSize.X;
      int num3 = Math.Max(val1_1, val2_1);
      W = num3;
      int val1_2 = H;
      int y = this.MinBtnSize.Y;
      int num4 = Math.Max(val1_2, y);
      H = num4;
      if (this.Align != TAlign.alNone)
        return;
      W = W / num1 * num1;
    }

    /// <summary>
    /// Builds the panel with every button visible and delete confirmation on. It clears
    /// csAcceptsControls so no child controls can be dropped in, and sets csOpaque. InitButtons
    /// must run before InitHints, because InitHints writes into Buttons. The default size of 241 by
    /// 25 is then laid out by the SetBounds override.
    /// </summary>
    public TDBNavigator(Component AOwner)
      : base(AOwner)
    {
      this.Buttons = new TNavButton[10];
      this.ControlStyle = this.ControlStyle & ~(TControlStyle.csAcceptsControls | TControlStyle.csSetCaption) | TControlStyle.csOpaque;
      if (!Units.Controls.NewStyleControls)
        this.ControlStyle = this.ControlStyle | TControlStyle.csFramed;
      this.FDataLink = new TNavDataLink(this);
      this.FVisibleButtons = TNavButtonSet.nbFirst | TNavButtonSet.nbPrior | TNavButtonSet.nbNext | TNavButtonSet.nbLast | TNavButtonSet.nbInsert | TNavButtonSet.nbDelete | TNavButtonSet.nbEdit | TNavButtonSet.nbPost | TNavButtonSet.nbCancel | TNavButtonSet.nbRefresh;
      this.FHints = new TStringList();
      ((TStringList) this.FHints).OnChange = new TNotifyEvent(this.HintsChanged);
      this.InitButtons();
      this.InitHints();
      this.BevelOuter = TBevelCut.bvNone;
      this.BevelInner = TBevelCut.bvNone;
      this.Width = 241;
      this.Height = 25;
      this.ButtonWidth = 0;
      this.FocusedButton = TNavigateBtn.nbFirst;
      this.FConfirmDelete = true;
      this.FullRepaint = false;
    }

    /// <summary>
    /// Disposed_ makes repeated calls harmless. The panel frees the lists and the data link it owns
    /// before the base class runs.
    /// </summary>
    public override void Destroy()
    {
      if (!this.Disposed_)
      {
        object obj1 = (object) this.FDefHints;
        SysUtils.FreeAndNil(ref obj1);
        this.FDefHints = obj1 as TStrings;
        object obj2 = (object) this.FDataLink;
        SysUtils.FreeAndNil(ref obj2);
        this.FDataLink = obj2 as TNavDataLink;
        object obj3 = (object) this.FHints;
        SysUtils.FreeAndNil(ref obj3);
        this.FHints = obj3 as TStrings;
        base.Destroy();
        this.Disposed_ = true;
      }
    }

    /// <summary>
    /// Reports no children to Proc, so the buttons created in InitButtons are not passed on as
    /// children.
    /// </summary>
    [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
    public override void GetChildren(TGetChildProc Proc, Component Root)
    {
    }

    /// <summary>
    /// Before a window handle exists, the layout is done here. Once a handle exists, the
    /// WM_WINDOWPOSCHANGING and WM_SIZE handlers adjust and lay out instead.
    /// </summary>
    public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
    {
      int W = AWidth;
      int H = AHeight;
      if (!this.HandleAllocated())
        this.SetSize(ref W, ref H);
      base.SetBounds(ALeft, ATop, W, H);
    }

    /// <summary>
    /// The dataset action runs only when a source is attached and not inactive. BeforeAction fires
    /// before it, at runtime only. OnClick fires after it at runtime, even when there is no source,
    /// so handlers still see the click.
    /// </summary>
    public virtual void BtnClick(TNavigateBtn Index)
    {
      if (this.DataSource != null && this.DataSource.State != TDataSetState.dsInactive)
      {
        if ((TComponentHelper.get_ComponentState((Component) this) & TComponentState.csDesigning) == 0 && this.FBeforeAction != null)
          this.FBeforeAction(this, Index);
        TDataSet dataSet = this.DataSource.DataSet;
        switch (Index)
        {
          case TNavigateBtn.nbPrior:
            dataSet.Prior();
            break;
          case TNavigateBtn.nbNext:
            dataSet.Next();
            break;
          case TNavigateBtn.nbFirst:
            dataSet.First();
            break;
          case TNavigateBtn.nbLast:
            dataSet.Last();
            break;
          case TNavigateBtn.nbInsert:
            dataSet.Insert();
            break;
          case TNavigateBtn.nbEdit:
            dataSet.Edit();
            break;
          case TNavigateBtn.nbCancel:
            dataSet.Cancel();
            break;
          case TNavigateBtn.nbPost:
            dataSet.Post();
            break;
          case TNavigateBtn.nbRefresh:
            dataSet.Refresh();
            break;
          case TNavigateBtn.nbDelete:
            // With ConfirmDelete on, the record is deleted unless the dialog returns mrCancel;
            // with it off, the record is deleted without asking.
            if (!this.FConfirmDelete || Dialogs.MessageDlg(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (VDBConsts), "Elrevia.Vcl.VDBConsts:SDeleteRecordQuestion"), TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbOK | TMsgDlgButtons.mbCancel, 0) != Units.Controls.mrCancel)
            {
              dataSet.Delete();
              break;
            }
            break;
        }
      }
      if ((TComponentHelper.get_ComponentState((Component) this) & TComponentState.csDesigning) != 0 || this.FOnNavClick == null)
        return;
      this.FOnNavClick(this, Index);
    }

    [Browsable(true)]
    public TDataSource DataSource
    {
      get
      {
        return this.GetDataSource();
      }
      set
      {
        this.SetDataSource(value);
      }
    }

    /// <summary>
    /// The constructor's default set includes all ten button flags.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short) 1023)]
    public TNavButtonSet VisibleButtons
    {
      get
      {
        return this.FVisibleButtons;
      }
      set
      {
        this.SetVisible(value);
      }
    }

    [Browsable(true)]
    [DefaultValue((short) 0)]
    public new TAlign Align
    {
      get
      {
        return base.Align;
      }
      set
      {
        base.Align = value;
      }
    }

    /// <summary>
    /// Get, set and stored methods like this one re-expose the inherited member unchanged; they add
    /// no behavior.
    /// </summary>
    [SpecialName]
    public new TAnchors get_Anchors()
    {
      return base.Anchors;
    }

    [SpecialName]
    public new void set_Anchors(TAnchors Value)
    {
      base.Anchors = Value;
    }

    public new bool stored_Anchors()
    {
      return base.stored_Anchors();
    }

    [Browsable(true)]
    public new TSizeConstraints Constraints
    {
      get
      {
        return base.Constraints;
      }
      [param: In] set
      {
        base.Constraints = value;
      }
    }

    [DefaultValue((short) -12)]
    [Browsable(true)]
    public new TCursor DragCursor
    {
      get
      {
        return base.DragCursor;
      }
      set
      {
        base.DragCursor = value;
      }
    }

    [Browsable(true)]
    [DefaultValue((short) 0)]
    public new TDragKind DragKind
    {
      get
      {
        return base.DragKind;
      }
      set
      {
        base.DragKind = value;
      }
    }

    [DefaultValue((short) 0)]
    [Browsable(true)]
    public new TDragMode DragMode
    {
      get
      {
        return base.DragMode;
      }
      set
      {
        base.DragMode = value;
      }
    }

    [SpecialName]
    public new bool get_Enabled()
    {
      return base.Enabled;
    }

    [SpecialName]
    public new void set_Enabled(bool Value)
    {
      base.Enabled = Value;
    }

    public new bool stored_Enabled()
    {
      return base.stored_Enabled();
    }

    [DefaultValue((short) 0)]
    [Browsable(true)]
    public bool Flat
    {
      get
      {
        return this.FFlat;
      }
      set
      {
        this.SetFlat(value);
      }
    }

    [SpecialName]
    public new bool get_Ctl3D()
    {
      return base.Ctl3D;
    }

    [SpecialName]
    public new void set_Ctl3D(bool Value)
    {
      base.Ctl3D = Value;
    }

    public new bool stored_Ctl3D()
    {
      return base.stored_Ctl3D();
    }

    [Browsable(true)]
    public TStrings Hints
    {
      get
      {
        return this.GetHints();
      }
      set
      {
        this.SetHints(value);
      }
    }

    [Browsable(true)]
    [DefaultValue((short) -1)]
    public new bool ParentCtl3D
    {
      get
      {
        return base.ParentCtl3D;
      }
      set
      {
        base.ParentCtl3D = value;
      }
    }

    [Browsable(true)]
    [DefaultValue((short) -1)]
    public new bool ParentShowHint
    {
      get
      {
        return base.ParentShowHint;
      }
      set
      {
        base.ParentShowHint = value;
      }
    }

    [Browsable(true)]
    public new TPopupMenu PopupMenu
    {
      get
      {
        return base.PopupMenu;
      }
      set
      {
        base.PopupMenu = value;
      }
    }

    [Browsable(true)]
    [DefaultValue((short) -1)]
    public bool ConfirmDelete
    {
      get
      {
        return this.FConfirmDelete;
      }
      set
      {
        this.FConfirmDelete = value;
      }
    }

    [SpecialName]
    public new bool get_ShowHint()
    {
      return base.ShowHint;
    }

    [SpecialName]
    public new void set_ShowHint(bool Value)
    {
      base.ShowHint = Value;
    }

    public new bool stored_ShowHint()
    {
      return base.stored_ShowHint();
    }

    [Browsable(true)]
    [DefaultValue((short) -1)]
    public new TTabOrder TabOrder
    {
      get
      {
        return base.TabOrder;
      }
      set
      {
        base.TabOrder = value;
      }
    }

    [DefaultValue((short) 0)]
    [Browsable(true)]
    public new bool TabStop
    {
      get
      {
        return base.TabStop;
      }
      set
      {
        base.TabStop = value;
      }
    }

    [SpecialName]
    public new bool get_Visible()
    {
      return base.Visible;
    }

    [SpecialName]
    public new void set_Visible(bool Value)
    {
      base.Visible = Value;
    }

    public new bool stored_Visible()
    {
      return base.stored_Visible();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public ENavClick get_BeforeAction()
    {
      return this.FBeforeAction;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_BeforeAction(ENavClick Value)
    {
      this.FBeforeAction = Value;
    }

    /// <summary>
    /// Holds a single handler. Adding replaces any earlier one, and removing clears it only if the
    /// given delegate is the current one.
    /// </summary>
    public event ENavClick BeforeAction
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.set_BeforeAction(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        if (this.FBeforeAction == value)
          this.set_BeforeAction(null);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public ENavClick get_OnClick()
    {
      return this.FOnNavClick;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnClick(ENavClick Value)
    {
      this.FOnNavClick = Value;
    }

    /// <summary>
    /// Also holds a single handler and is stored in FOnNavClick, so it is separate from the
    /// button-level OnClick that InitButtons wires to ClickHandler.
    /// </summary>
    public event ENavClick OnClick
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.set_OnClick(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        if (this.FOnNavClick == value)
          this.set_OnClick(null);
      }
    }

    /// <summary>
    /// These synchronized accessors pass straight through to the inherited event fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TContextPopupEvent get_OnContextPopup()
    {
      return base.OnContextPopup;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnContextPopup(TContextPopupEvent Value)
    {
      base.OnContextPopup = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TNotifyEvent get_OnDblClick()
    {
      return base.OnDblClick;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnDblClick(TNotifyEvent Value)
    {
      base.OnDblClick = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TDragDropEvent get_OnDragDrop()
    {
      return base.OnDragDrop;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnDragDrop(TDragDropEvent Value)
    {
      base.OnDragDrop = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TDragOverEvent get_OnDragOver()
    {
      return base.OnDragOver;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnDragOver(TDragOverEvent Value)
    {
      base.OnDragOver = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TEndDragEvent get_OnEndDock()
    {
      return base.OnEndDock;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnEndDock(TEndDragEvent Value)
    {
      base.OnEndDock = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TEndDragEvent get_OnEndDrag()
    {
      return base.OnEndDrag;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnEndDrag(TEndDragEvent Value)
    {
      base.OnEndDrag = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TNotifyEvent get_OnEnter()
    {
      return base.OnEnter;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnEnter(TNotifyEvent Value)
    {
      base.OnEnter = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TNotifyEvent get_OnExit()
    {
      return base.OnExit;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnExit(TNotifyEvent Value)
    {
      base.OnExit = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TNotifyEvent get_OnResize()
    {
      return base.OnResize;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnResize(TNotifyEvent Value)
    {
      base.OnResize = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TStartDockEvent get_OnStartDock()
    {
      return base.OnStartDock;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnStartDock(TStartDockEvent Value)
    {
      base.OnStartDock = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new TStartDragEvent get_OnStartDrag()
    {
      return base.OnStartDrag;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnStartDrag(TStartDragEvent Value)
    {
      base.OnStartDrag = Value;
    }

    /// <summary>
    /// Runs the DBCtrls class constructor first, so tables such as BtnTypeName are set up before
    /// InitButtons reads them.
    /// </summary>
    static TDBNavigator()
    {
      RuntimeHelpers.RunClassConstructor(typeof (DBCtrls).TypeHandle);
    }
  }
}
