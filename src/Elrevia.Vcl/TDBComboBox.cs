/*
 * A combo box that binds to one field of a data source through a TFieldDataLink created in the
 * constructor. When the link reports a data change, DataChange pushes the field's text into the
 * control through SetComboText. When the link asks for data, UpdateData writes GetComboText back
 * into the field. User input (key presses, clicks, text changes, and left-button presses on a
 * simple combo's list) first asks the link to enter edit mode and then marks it modified.
 * EditingChange and SetEditReadOnly keep the inner edit box read-only whenever the link is not
 * editing. Most other members republish inherited properties and event handlers unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Implements IDataControl so callers can reach the link through GetDataLink; owns FDataLink
	/// and FPaintControl, and Destroy releases both.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBCtrls")]
	public class TDBComboBox : TCustomComboBox, IDataControl
	{
		/// <summary>
		/// Null when the link has no bound field; DataChange and PaintCopy handle that case
		/// separately.
		/// </summary>
		[Browsable(false)]
		public TField Field => GetField();

		/// <summary>
		/// Hides the inherited Text; GetComboText and SetComboText read and write through this
		/// property for the csDropDown and csSimple styles.
		/// </summary>
		[TCaption]
		[Browsable(false)]
		new public string Text
		{
			[return: TCaption]
			get
			{
				string text = base.Text;
				return text;
			}
			[param: In]
			[param: TCaption]
			set
			{
				base.Text = value;
			}
		}

		/// <summary>
		/// Style decides whether GetComboText, SetComboText and SetEditReadOnly work on the typed
		/// text or on the selected list item.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		new public TComboBoxStyle Style
		{
			get
			{
				TComboBoxStyle style = base.Style;
				return style;
			}
			set
			{
				base.Style = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		new public TAlign Align
		{
			get
			{
				TAlign align = base.Align;
				return align;
			}
			set
			{
				base.Align = value;
			}
		}

		/// <summary>
		/// Like the other get_/set_/stored_ groups here, these forward to the inherited property
		/// and its inherited stored_ method without adding behavior.
		/// </summary>
		public TAnchors get_Anchors()
		{
			TAnchors anchors = base.Anchors;
			return anchors;
		}

		public void set_Anchors(TAnchors Value)
		{
			base.Anchors = Value;
		}

		new public bool stored_Anchors()
		{
			bool stored = base.stored_Anchors();
			return stored;
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		new public bool AutoComplete
		{
			get
			{
				bool autoComplete = base.AutoComplete;
				return autoComplete;
			}
			set
			{
				base.AutoComplete = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		new public bool AutoDropDown
		{
			get
			{
				bool autoDropDown = base.AutoDropDown;
				return autoDropDown;
			}
			set
			{
				base.AutoDropDown = value;
			}
		}

		[DefaultValue((short)15)]
		[Browsable(true)]
		new public TBevelEdges BevelEdges
		{
			get
			{
				TBevelEdges bevelEdges = base.BevelEdges;
				return bevelEdges;
			}
			[param: In]
			set
			{
				base.BevelEdges = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)2)]
		new public TBevelCut BevelInner
		{
			get
			{
				TBevelCut bevelInner = base.BevelInner;
				return bevelInner;
			}
			[param: In]
			set
			{
				base.BevelInner = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)1)]
		new public TBevelCut BevelOuter
		{
			get
			{
				TBevelCut bevelOuter = base.BevelOuter;
				return bevelOuter;
			}
			[param: In]
			set
			{
				base.BevelOuter = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		new public TBevelKind BevelKind
		{
			get
			{
				TBevelKind bevelKind = base.BevelKind;
				return bevelKind;
			}
			[param: In]
			set
			{
				base.BevelKind = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(1)]
		new public TBevelWidth BevelWidth
		{
			get
			{
				TBevelWidth bevelWidth = base.BevelWidth;
				return bevelWidth;
			}
			[param: In]
			set
			{
				base.BevelWidth = value;
			}
		}

		public TBiDiMode get_BiDiMode()
		{
			TBiDiMode biDiMode = base.BiDiMode;
			return biDiMode;
		}

		public void set_BiDiMode(TBiDiMode Value)
		{
			base.BiDiMode = Value;
		}

		new public bool stored_BiDiMode()
		{
			bool stored = base.stored_BiDiMode();
			return stored;
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		new public TEditCharCase CharCase
		{
			get
			{
				TEditCharCase charCase = base.CharCase;
				return charCase;
			}
			set
			{
				base.CharCase = value;
			}
		}

		public TColor get_Color()
		{
			TColor color = base.Color;
			return color;
		}

		public void set_Color(TColor Value)
		{
			base.Color = Value;
		}

		new public bool stored_Color()
		{
			bool stored = base.stored_Color();
			return stored;
		}

		[Browsable(true)]
		new public TSizeConstraints Constraints
		{
			get
			{
				TSizeConstraints constraints = base.Constraints;
				return constraints;
			}
			[param: In]
			set
			{
				base.Constraints = value;
			}
		}

		public bool get_Ctl3D()
		{
			bool ctl3D = base.Ctl3D;
			return ctl3D;
		}

		public void set_Ctl3D(bool Value)
		{
			base.Ctl3D = Value;
		}

		new public bool stored_Ctl3D()
		{
			bool stored = base.stored_Ctl3D();
			return stored;
		}

		/// <summary>
		/// The name is kept only in the link's FieldName; this control holds no copy of its own.
		/// </summary>
		[Browsable(true)]
		public string DataField
		{
			get
			{
				string dataField = GetDataField();
				return dataField;
			}
			[param: In]
			set
			{
				SetDataField(value);
			}
		}

		/// <summary>
		/// Writes go through SetDataSource, which can skip the assignment while a fixed link is
		/// loading, but still registers for free notification.
		/// </summary>
		[Browsable(true)]
		public TDataSource DataSource
		{
			get
			{
				TDataSource dataSource = GetDataSource();
				return dataSource;
			}
			set
			{
				SetDataSource(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-12))]
		new public TCursor DragCursor
		{
			get
			{
				TCursor dragCursor = base.DragCursor;
				return dragCursor;
			}
			set
			{
				base.DragCursor = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		new public TDragKind DragKind
		{
			get
			{
				TDragKind dragKind = base.DragKind;
				return dragKind;
			}
			set
			{
				base.DragKind = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		new public TDragMode DragMode
		{
			get
			{
				TDragMode dragMode = base.DragMode;
				return dragMode;
			}
			set
			{
				base.DragMode = value;
			}
		}

		[DefaultValue(8)]
		[Browsable(true)]
		new public int DropDownCount
		{
			get
			{
				int dropDownCount = base.DropDownCount;
				return dropDownCount;
			}
			[param: In]
			set
			{
				base.DropDownCount = value;
			}
		}

		public bool get_Enabled()
		{
			bool enabled = base.Enabled;
			return enabled;
		}

		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}

		new public bool stored_Enabled()
		{
			bool stored = base.stored_Enabled();
			return stored;
		}

		public TFont get_Font()
		{
			TFont font = base.Font;
			return font;
		}

		public void set_Font(TFont Value)
		{
			base.Font = Value;
		}

		new public bool stored_Font()
		{
			bool stored = base.stored_Font();
			return stored;
		}

		[Browsable(true)]
		[DefaultValue((short)3)]
		new public TImeMode ImeMode
		{
			get
			{
				TImeMode imeMode = base.ImeMode;
				return imeMode;
			}
			set
			{
				base.ImeMode = value;
			}
		}

		[Browsable(true)]
		[TImeName]
		new public string ImeName
		{
			[return: TImeName]
			get
			{
				string imeName = base.ImeName;
				return imeName;
			}
			[param: TImeName]
			set
			{
				base.ImeName = value;
			}
		}

		[Browsable(true)]
		new public int ItemHeight
		{
			get
			{
				int itemHeight = base.ItemHeight;
				return itemHeight;
			}
			set
			{
				base.ItemHeight = value;
			}
		}

		/// <summary>
		/// Writes go through SetItems, which refreshes the shown text afterwards so the field value
		/// is matched against the new list.
		/// </summary>
		[Browsable(true)]
		new public TStrings Items
		{
			get
			{
				TStrings items = base.Items;
				return items;
			}
			[param: In]
			set
			{
				SetItems(value);
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		new public bool ParentBiDiMode
		{
			get
			{
				bool parentBiDiMode = base.ParentBiDiMode;
				return parentBiDiMode;
			}
			set
			{
				base.ParentBiDiMode = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		new public bool ParentColor
		{
			get
			{
				bool parentColor = base.ParentColor;
				return parentColor;
			}
			set
			{
				base.ParentColor = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		new public bool ParentCtl3D
		{
			get
			{
				bool parentCtl3D = base.ParentCtl3D;
				return parentCtl3D;
			}
			set
			{
				base.ParentCtl3D = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		new public bool ParentFont
		{
			get
			{
				bool parentFont = base.ParentFont;
				return parentFont;
			}
			set
			{
				base.ParentFont = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		new public bool ParentShowHint
		{
			get
			{
				bool parentShowHint = base.ParentShowHint;
				return parentShowHint;
			}
			set
			{
				base.ParentShowHint = value;
			}
		}

		[Browsable(true)]
		new public TPopupMenu PopupMenu
		{
			get
			{
				TPopupMenu popupMenu = base.PopupMenu;
				return popupMenu;
			}
			set
			{
				base.PopupMenu = value;
			}
		}

		/// <summary>
		/// Kept on the link, not on the control; SetEditReadOnly follows the link's Editing state
		/// rather than this value.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool ReadOnly
		{
			get
			{
				bool readOnly = GetReadOnly();
				return readOnly;
			}
			set
			{
				SetReadOnly(value);
			}
		}

		public bool get_ShowHint()
		{
			bool showHint = base.ShowHint;
			return showHint;
		}

		public void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}

		new public bool stored_ShowHint()
		{
			bool stored = base.stored_ShowHint();
			return stored;
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		new public bool Sorted
		{
			get
			{
				bool sorted = base.Sorted;
				return sorted;
			}
			set
			{
				base.Sorted = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		new public TTabOrder TabOrder
		{
			get
			{
				TTabOrder tabOrder = base.TabOrder;
				return tabOrder;
			}
			set
			{
				base.TabOrder = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		new public bool TabStop
		{
			get
			{
				bool tabStop = base.TabStop;
				return tabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}

		public bool get_Visible()
		{
			bool visible = base.Visible;
			return visible;
		}

		public void set_Visible(bool Value)
		{
			base.Visible = Value;
		}

		new public bool stored_Visible()
		{
			bool stored = base.stored_Visible();
			return stored;
		}

		/// <summary>
		/// The event accessors are Synchronized, so each get or set holds the lock on this instance
		/// while it forwards to the inherited handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			TNotifyEvent onChange = base.OnChange;
			return onChange;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			base.OnChange = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			TNotifyEvent onClick = base.OnClick;
			return onClick;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		new public bool stored_OnClick()
		{
			bool stored = base.stored_OnClick();
			return stored;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TContextPopupEvent get_OnContextPopup()
		{
			TContextPopupEvent onContextPopup = base.OnContextPopup;
			return onContextPopup;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnContextPopup(TContextPopupEvent Value)
		{
			base.OnContextPopup = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDblClick()
		{
			TNotifyEvent onDblClick = base.OnDblClick;
			return onDblClick;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDblClick(TNotifyEvent Value)
		{
			base.OnDblClick = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDragDropEvent get_OnDragDrop()
		{
			TDragDropEvent onDragDrop = base.OnDragDrop;
			return onDragDrop;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDragDrop(TDragDropEvent Value)
		{
			base.OnDragDrop = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDragOverEvent get_OnDragOver()
		{
			TDragOverEvent onDragOver = base.OnDragOver;
			return onDragOver;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDragOver(TDragOverEvent Value)
		{
			base.OnDragOver = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDrawItemEvent get_OnDrawItem()
		{
			TDrawItemEvent onDrawItem = base.OnDrawItem;
			return onDrawItem;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawItem(TDrawItemEvent Value)
		{
			base.OnDrawItem = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDropDown()
		{
			TNotifyEvent onDropDown = base.OnDropDown;
			return onDropDown;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDropDown(TNotifyEvent Value)
		{
			base.OnDropDown = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDock()
		{
			TEndDragEvent onEndDock = base.OnEndDock;
			return onEndDock;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEndDock(TEndDragEvent Value)
		{
			base.OnEndDock = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDrag()
		{
			TEndDragEvent onEndDrag = base.OnEndDrag;
			return onEndDrag;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEndDrag(TEndDragEvent Value)
		{
			base.OnEndDrag = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnEnter()
		{
			TNotifyEvent onEnter = base.OnEnter;
			return onEnter;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEnter(TNotifyEvent Value)
		{
			base.OnEnter = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnExit()
		{
			TNotifyEvent onExit = base.OnExit;
			return onExit;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnExit(TNotifyEvent Value)
		{
			base.OnExit = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyDown()
		{
			TKeyEvent onKeyDown = base.OnKeyDown;
			return onKeyDown;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnKeyDown(TKeyEvent Value)
		{
			base.OnKeyDown = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TKeyPressEvent get_OnKeyPress()
		{
			TKeyPressEvent onKeyPress = base.OnKeyPress;
			return onKeyPress;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnKeyPress(TKeyPressEvent Value)
		{
			base.OnKeyPress = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyUp()
		{
			TKeyEvent onKeyUp = base.OnKeyUp;
			return onKeyUp;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnKeyUp(TKeyEvent Value)
		{
			base.OnKeyUp = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMeasureItemEvent get_OnMeasureItem()
		{
			TMeasureItemEvent onMeasureItem = base.OnMeasureItem;
			return onMeasureItem;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMeasureItem(TMeasureItemEvent Value)
		{
			base.OnMeasureItem = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseEnter()
		{
			TNotifyEvent onMouseEnter = base.OnMouseEnter;
			return onMouseEnter;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.OnMouseEnter = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseLeave()
		{
			TNotifyEvent onMouseLeave = base.OnMouseLeave;
			return onMouseLeave;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseLeave(TNotifyEvent Value)
		{
			base.OnMouseLeave = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TStartDockEvent get_OnStartDock()
		{
			TStartDockEvent onStartDock = base.OnStartDock;
			return onStartDock;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnStartDock(TStartDockEvent Value)
		{
			base.OnStartDock = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TStartDragEvent get_OnStartDrag()
		{
			TStartDragEvent onStartDrag = base.OnStartDrag;
			return onStartDrag;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnStartDrag(TStartDragEvent Value)
		{
			base.OnStartDrag = Value;
		}

		/// <summary>
		/// Created in the constructor and released with FreeAndNil in Destroy; Notification,
		/// ExecuteAction, UpdateAction and SetStyle test it for null, while most other members use
		/// it directly.
		/// </summary>
		internal TFieldDataLink FDataLink;

		/// <summary>
		/// Created with the class name COMBOBOX in the constructor and released in Destroy; no
		/// other member in this class reads it.
		/// </summary>
		internal TPaintControl FPaintControl;

		/// <summary>
		/// Forces the DBCtrls unit's static constructor to run before this type is first used.
		/// </summary>
		static TDBComboBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCtrls).TypeHandle);
		}

		/// <summary>
		/// Wired as the link's OnDataChange. It does nothing while a list is dropped down, unless
		/// the style is csSimple. Otherwise the shown text becomes the field's text. With no field,
		/// it becomes the component Name at design time and an empty string at run time.
		/// </summary>
		internal void DataChange(object Sender)
		{
			if (Style == TComboBoxStyle.csSimple || !DroppedDown)
			{
				if (FDataLink.Field != null)
				{
					SetComboText(FDataLink.Field.Text);
				}
				else if ((ComponentState & TComponentState.csDesigning) != 0)
				{
					SetComboText(Name);
				}
				else
				{
					SetComboText("");
				}
			}
		}

		/// <summary>
		/// Wired as the link's OnEditingChange; re-applies the inner edit's read-only flag whenever
		/// the link's editing state changes.
		/// </summary>
		internal void EditingChange(object Sender)
		{
			SetEditReadOnly();
		}

		/// <summary>
		/// Drop-down and simple styles return the typed Text. Every other style returns the
		/// selected item, or an empty string when ItemIndex is negative. For example,
		/// csDropDownList with ItemIndex 2 returns Items[2].
		/// </summary>
		internal string GetComboText()
		{
			int num;
			string result;
			switch (Style)
			{
			case TComboBoxStyle.csDropDown:
			case TComboBoxStyle.csSimple:
				result = Text;
				break;
			default:
				num = ItemIndex;
				if (num < 0)
				{
					result = "";
					break;
				}
				result = Items[num];
				break;
			}
			return result;
		}

		internal string GetDataField()
		{
			string fieldName = FDataLink.FieldName;
			return fieldName;
		}

		internal TDataSource GetDataSource()
		{
			TDataSource dataSource = FDataLink.DataSource;
			return dataSource;
		}

		internal TField GetField()
		{
			TField field = FDataLink.Field;
			return field;
		}

		internal bool GetReadOnly()
		{
			bool readOnly = FDataLink.ReadOnly;
			return readOnly;
		}

		internal void SetComboText([In] string Value)
		{
			// Returns at once when __n5c13c701d68c16d38d30a747 gives 0 for Value and the current
			// GetComboText result, so no messages are sent and the selection is left alone.
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, GetComboText()) == 0)
			{
				return;
			}
			// Stays -1 for csDropDown, so that style always ends by assigning Text.
			int itemIndex = -1;
			if (Style != TComboBoxStyle.csDropDown)
			{
				int num;
				bool flag;
				// Redraw is suspended only for a non-simple style whose window handle already
				// exists. flag records this so the finally block turns redraw back on only if it
				// was turned off.
				if (Style == TComboBoxStyle.csSimple || !HandleAllocated())
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				flag = num != 0;
				if (flag)
				{
					// WM_SETREDRAW with wParam 0 stops repainting while the selection changes.
					Windows.SendMessage(Handle, 11u, IntPtr.Zero, IntPtr.Zero);
				}
				try
				{
					// A value for which the helper returns 0 against an empty string selects
					// nothing (-1). Otherwise Items.IndexOf supplies the index, which is -1 when
					// no item matches. For example, "B" with items A, B, C gives ItemIndex 1.
					itemIndex = ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") != 0) ? Items.IndexOf(Value) : (-1));
					base.ItemIndex = itemIndex;
				}
				finally
				{
					// Runs even if setting ItemIndex throws, so the control is not left with
					// redraw off; Invalidate then repaints once with the new selection.
					if (flag)
					{
						Windows.SendMessage(Handle, 11u, (IntPtr)1, IntPtr.Zero);
						Invalidate();
					}
				}
			}
			// With no matching item, csDropDown and csSimple show the value as typed text. Other
			// styles are left with nothing selected.
			if (itemIndex < 0)
			{
				switch (Style)
				{
				case TComboBoxStyle.csDropDown:
				case TComboBoxStyle.csSimple:
					Text = Value;
					break;
				}
			}
		}

		internal void SetDataField([In] string Value)
		{
			FDataLink.FieldName = Value;
		}

		/// <summary>
		/// The assignment is skipped only when the link's data source is fixed and the component is
		/// loading. Free notification is requested for any non-null value, so Notification can
		/// clear the reference when that source goes away.
		/// </summary>
		internal void SetDataSource(TDataSource Value)
		{
			if (!FDataLink.DataSourceFixed || (ComponentState & TComponentState.csLoading) == 0)
			{
				FDataLink.DataSource = Value;
			}
			Value?.FreeNotification(this);
		}

		/// <summary>
		/// Only the editable styles have an inner edit box, and only once the handle exists.
		/// EM_SETREADONLY gets wParam 0 while the link is editing and 1 otherwise.
		/// </summary>
		internal void SetEditReadOnly()
		{
			TComboBoxStyle style = Style;
			if ((style == TComboBoxStyle.csDropDown || style == TComboBoxStyle.csSimple) && HandleAllocated())
			{
				Windows.SendMessage(EditHandle, 207u, FDataLink.Editing ? IntPtr.Zero : ((IntPtr)1), IntPtr.Zero);
			}
		}

		internal void SetReadOnly(bool Value)
		{
			FDataLink.ReadOnly = Value;
		}

		/// <summary>
		/// Wired as the link's OnUpdateData. Field is dereferenced without a null check, so the
		/// link must have a field whenever it calls this.
		/// </summary>
		internal void UpdateData(object Sender)
		{
			FDataLink.Field.Text = GetComboText();
		}

		/// <summary>
		/// After the inherited handling, on a Far East locale where the link can modify data, the
		/// inner edit is made writable on entry (EM_SETREADONLY, wParam 0) before any editing
		/// starts.
		/// </summary>
		[MessageMethod(45082)]
		public virtual void CMEnter(ref TWMNoParams Message)
		{
			base.CMEnter(ref Message);
			if (SysUtils.SysLocale.FarEast && FDataLink.CanModify)
			{
				Windows.SendMessage(EditHandle, 207u, IntPtr.Zero, IntPtr.Zero);
			}
		}

		/// <summary>
		/// Asks the link to update the record before focus leaves. If that throws, the exception
		/// object is stored in a System unit field, after unwrapping any RuntimeWrappedException.
		/// The text is then selected, focus is taken back, and the exception is rethrown, so the
		/// inherited exit handling does not run.
		/// </summary>
		[MessageMethod(45083)]
		public virtual void CMExit(ref TWMNoParams Message)
		{
			try
			{
				FDataLink.UpdateRecord();
			}
			catch (Exception ex)
			{
				object ex2 = ((!(ex is RuntimeWrappedException)) ? ex : ((RuntimeWrappedException)ex).WrappedException);
				Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = ex2;
				SelectAll();
				SetFocus();
				throw;
			}
			base.CMExit(ref Message);
		}

		/// <summary>
		/// Returns the link typed as TDataLink; the explicit IDataControl member below forwards
		/// here.
		/// </summary>
		protected internal TDataLink GetDataLink()
		{
			TDataLink fDataLink = FDataLink;
			return fDataLink;
		}

		TDataLink IDataControl.GetDataLink()
		{
			return GetDataLink();
		}

		/// <summary>
		/// Order matters: the link enters edit mode before the inherited change handling runs, and
		/// is flagged modified only afterwards.
		/// </summary>
		protected internal override void Change()
		{
			FDataLink.Edit();
			base.Change();
			FDataLink.Modified();
		}

		/// <summary>A paint copy (a control grid's other records) shows the field text of the link's active record.</summary>
		protected internal override void PaintCopy(System.Drawing.Graphics Graphics)
		{
			PaintEditCopy(Graphics, FDataLink.Field != null ? FDataLink.Field.Text : "", true);
		}

		/// <summary>
		/// Same Edit, inherited, Modified sequence as Change, applied to clicks.
		/// </summary>
		protected internal override void Click()
		{
			FDataLink.Edit();
			base.Click();
			FDataLink.Modified();
		}

		/// <summary>
		/// Blocks a left-button press (513, WM_LBUTTONDOWN) on the list part of a csSimple combo at
		/// run time when FDataLink.Edit() returns false. Because of short-circuiting, Edit is
		/// called only for such presses. Presses on the edit box, all other messages, and
		/// everything at design time pass through.
		/// </summary>
		protected internal override void ComboWndProc(ref TMessage Message, [THandle] IntPtr ComboWnd, IntPtr ComboProc)
		{
			if ((ComponentState & TComponentState.csDesigning) == 0 && Message.Msg == 513 && Style == TComboBoxStyle.csSimple && ComboWnd != EditHandle && !FDataLink.Edit())
			{
				return;
			}
			base.ComboWndProc(ref Message, ComboWnd, ComboProc);
		}

		/// <summary>
		/// Re-applies the inner edit's read-only state once the inherited window creation has made
		/// a new edit handle.
		/// </summary>
		[UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			SetEditReadOnly();
		}

		protected internal override void DropDown()
		{
			base.DropDown();
		}

		/// <summary>
		/// After the inherited handling, backspace (8) or any key code from 32 to 255 asks the link
		/// to edit. If the link refuses, the up and down arrow codes (38, 40) are cleared to 0 so
		/// the selection cannot move. Other codes pass on even when Edit fails.
		/// </summary>
		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			base.KeyDown(ref Key, Shift);
			if (Key == 8 || (Key >= 32 && Key < 256))
			{
				if (!FDataLink.Edit())
				{
					switch (Key)
					{
					case 38:
					case 40:
						Key = 0;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Printable characters the field rejects cause a beep and become '\0'. A '\0' then falls
		/// to the default case and starts no edit. Backspace, Ctrl+V and Ctrl+X start editing.
		/// Escape calls Reset on the link and selects all text. Any other printable character
		/// starts editing.
		/// </summary>
		protected internal override void KeyPress(ref char Key)
		{
			base.KeyPress(ref Key);
			if (Key >= ' ' && FDataLink.Field != null && !FDataLink.Field.IsValidChar(Key))
			{
				Windows.MessageBeep(0u);
				Key = '\0';
			}
			switch (Key)
			{
			case '\b':
			case '\u0016':
			case '\u0018':
				FDataLink.Edit();
				break;
			case '\u001b':
				FDataLink.Reset();
				SelectAll();
				break;
			default:
				if (Key >= ' ')
				{
					FDataLink.Edit();
				}
				break;
			}
		}

		/// <summary>
		/// At design time only, fills the text once loading finishes; with no bound field this
		/// shows the component Name.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			if ((ComponentState & TComponentState.csDesigning) != 0)
			{
				DataChange(this);
			}
		}

		/// <summary>
		/// Clears the reference through the DataSource property when the bound source is removed.
		/// The FDataLink null check covers notifications that arrive after Destroy has released the
		/// link.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove && FDataLink != null && object.Equals(AComponent, DataSource))
			{
				DataSource = null;
			}
		}

		/// <summary>
		/// After the list changes, DataChange matches the field text against the new items.
		/// </summary>
		protected internal override void SetItems([In] TStrings Value)
		{
			base.SetItems(Value);
			DataChange(this);
		}

		/// <summary>
		/// Raises a database error with the SNotReplicatable resource text when csSimple is
		/// requested on a link whose data source is fixed; base.SetStyle is then never reached.
		/// </summary>
		protected internal override void SetStyle(TComboBoxStyle Value)
		{
			if (Value == TComboBoxStyle.csSimple && FDataLink != null && FDataLink.DataSourceFixed)
			{
				Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(VDBConsts), "Elrevia.Vcl.VDBConsts:SNotReplicatable"), null);
			}
			base.SetStyle(Value);
		}

		/// <summary>
		/// Marks the control csReplicatable so it can be painted as copies through PaintCopy. The
		/// link and its three callbacks are set up here, so DataChange, UpdateData and
		/// EditingChange can rely on FDataLink existing.
		/// </summary>
		public TDBComboBox(Component AOwner)
			: base(AOwner)
		{
			base.ControlStyle |= TControlStyle.csReplicatable;
			FDataLink = new TFieldDataLink();
			FDataLink.Control = this;
			FDataLink.OnDataChange = DataChange;
			FDataLink.OnUpdateData = UpdateData;
			FDataLink.OnEditingChange = EditingChange;
			FPaintControl = new TPaintControl(this, "COMBOBOX");
		}

		/// <summary>
		/// Disposed_ makes a repeated call do nothing. The paint control and the link are released
		/// before the inherited destroy runs.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				object fPaintControl = FPaintControl;
				SysUtils.FreeAndNil(ref fPaintControl);
				FPaintControl = fPaintControl as TPaintControl;
				object fDataLink = FDataLink;
				SysUtils.FreeAndNil(ref fDataLink);
				FDataLink = fDataLink as TFieldDataLink;
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// The control gets the action first; the link is tried only if the control declines, and a
		/// released link yields false.
		/// </summary>
		public override bool ExecuteAction(TBasicAction Action)
		{
			bool result = base.ExecuteAction(Action) || (FDataLink != null && FDataLink.ExecuteAction(Action));
			return result;
		}

		/// <summary>
		/// Same order as ExecuteAction: the inherited handling first, then the link if it still
		/// exists.
		/// </summary>
		public override bool UpdateAction(TBasicAction Action)
		{
			bool result = base.UpdateAction(Action) || (FDataLink != null && FDataLink.UpdateAction(Action));
			return result;
		}

		/// <summary>
		/// Delegates to DBCtrls.DBUseRightToLeftAlignment with this control and its bound Field,
		/// which may be null.
		/// </summary>
		public override bool UseRightToLeftAlignment()
		{
			bool result = Elrevia.Vcl.Units.DBCtrls.DBUseRightToLeftAlignment(this, Field);
			return result;
		}
	}
}
