/*
 * A list box bound to one field of a dataset record: the selected item follows the field's text,
 * and choosing an item writes that text back into the field. A TFieldDataLink created in the
 * constructor does the data work. The link calls DataChange to reselect the item matching the
 * field and UpdateData to copy the selection back into it. Mouse clicks, navigation keys and
 * printable keys first call the link's Edit, and the input is dropped when it returns false.
 * Leaving the control commits the value through UpdateRecord, and removing the bound data source
 * clears the DataSource reference. The other properties re-publish inherited ones unchanged.
 */
namespace Elrevia.Vcl
{
	using System;
	using Elrevia.Delphi;

	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using Elrevia.Vcl;

	using static Elrevia.Vcl.Units.SysUtils;
	using static Elrevia.Vcl.Units.DBCtrls;
	using static Elrevia.Vcl.Units.Forms;

    [TUnitNameAttribute("Elrevia.Vcl.DBCtrls")]
	public class TDBListBox
	:
		TCustomListBox,
		IDataControl
	{

		#region Fields
		/// <summary>
		/// The only state behind DataField, DataSource, ReadOnly and Field. It is null while the
		/// base constructor runs, before the constructor body assigns it, and again after Destroy.
		/// That is why Notification, ExecuteAction and UpdateAction test it for null.
		/// </summary>
		internal	TFieldDataLink FDataLink;

		/// <summary>
		/// Installed as the link's OnDataChange handler. It selects the first item whose text
		/// equals the field's Text, so with items "Red", "Green" and field text "Green" ItemIndex
		/// becomes 1. When no field is bound, the selection is cleared with -1.
		/// </summary>
		internal	void DataChange( object Sender )
		{
			if(((Object) FDataLink.Field != null))
			{
				ItemIndex = Items.IndexOf( FDataLink.Field.Text );
			}
			else
			{
				ItemIndex = -1;
			}
;
		}

		/// <summary>
		/// Installed as the link's OnUpdateData handler. It writes the selected string into the
		/// field, or an empty string when nothing is selected (ItemIndex -1). It reads
		/// FDataLink.Field without a null test.
		/// </summary>
		internal	void UpdateData( object Sender )
		{
			if(ItemIndex >= 0)
			{
				FDataLink.Field.Text = Items.get_Strings( ItemIndex );
			}
			else
			{
				FDataLink.Field.Text = "";
			}
;
		}
		#endregion Fields
		#region Methods
		/// <summary>
		/// These accessors only forward to the data link, so the control keeps no copy of the field
		/// name, source, field or read-only flag.
		/// </summary>
		internal	string GetDataField(  )
		{
			string result = default(string);
			result = FDataLink.FieldName;
			return result;
		}

		internal	TDataSource GetDataSource(  )
		{
			TDataSource result = default(TDataSource);
			result = FDataLink.DataSource;
			return result;
		}

		internal	TField GetField(  )
		{
			TField result = default(TField);
			result = FDataLink.Field;
			return result;
		}

		internal	bool GetReadOnly(  )
		{
			bool result = default(bool);
			result = FDataLink.ReadOnly;
			return result;
		}

		internal	void SetDataField(  [In] string Value )
		{
			FDataLink.FieldName = Value;
		}

		/// <summary>
		/// The link is updated first; then a non-null source is asked to notify this control when
		/// it is freed. That notification reaches Notification, which clears the reference. A null
		/// value skips the registration.
		/// </summary>
		internal	void SetDataSource( TDataSource Value )
		{
			FDataLink.DataSource = Value;
			if(((Object) Value != null))
			{
				Value.FreeNotification( this );
			}
;
		}

		internal	void SetReadOnly( bool Value )
		{
			FDataLink.ReadOnly = Value;
		}

		/// <summary>
		/// Replaces the whole list with a copy of Value, then runs DataChange so the selection is
		/// matched again against the field text. Otherwise ItemIndex could point at an unrelated
		/// entry of the new list.
		/// </summary>
		internal	void SetItems( TStrings Value )
		{
			Items.Assign( Value );
			DataChange( this );
		}

		/// <summary>
		/// When Edit succeeds, the inherited handler processes the click and moves the selection as
		/// usual. When it fails, the base handler is skipped, so the selection stays put. The
		/// control still takes focus and raises MouseDown with the shift state and position taken
		/// from the message, so mouse-down handlers still see the press.
		/// </summary>
		[MessageMethodAttribute(Elrevia.Vcl.Units.Messages.WM_LBUTTONDOWN)]
 		public virtual 	void WMLButtonDown( ref TWMMouse Message )
		{
			if(FDataLink.Edit())
			{
				base.WMLButtonDown( ref Message );
			}
			else
			{
				SetFocus();
				MouseDown( TMouseButton.mbLeft, KeysToShiftState( (ushort) (int) Message.Keys ), Message.XPos, Message.YPos );
			}
;
		}

		/// <summary>
		/// Commits any pending value before focus leaves. If UpdateRecord throws, focus is put back
		/// and the exception is rethrown. base.CMExit is then never reached, so the exit does not
		/// complete while the value is rejected.
		/// </summary>
		[MessageMethodAttribute(Elrevia.Vcl.Units.Messages.CM_EXIT)]
 		public virtual 	void CMExit( ref TWMNoParams Message )
		{
			try
			{
				FDataLink.UpdateRecord();
			}
			catch(System.Exception)
			{
				SetFocus();
				throw;
			}
;
			base.CMExit( ref Message );
		}

		/// <summary>
		/// Exposes the link to code that only knows the control as IDataControl; the explicit
		/// implementation below forwards here.
		/// </summary>
		protected	internal	TDataLink GetDataLink(  )
		{
			TDataLink result = default(TDataLink);
			result = FDataLink;
			return result;
		}
		TDataLink IDataControl.GetDataLink()
		{
			return GetDataLink();

}

		/// <summary>
		/// The inherited click, which raises OnClick, runs only when Edit succeeds. It is followed
		/// by Modified, which marks the link as changed so UpdateData later writes the selection.
		/// When Edit fails, neither happens.
		/// </summary>
		protected internal override	void Click(  )
		{
			if(FDataLink.Edit())
			{
				base.Click();
				FDataLink.Modified();
			}
;
		}

		/// <summary>
		/// Keys 33 to 40 are the Windows virtual-key codes for Page Up, Page Down, End, Home and
		/// the four arrows. The base runs first, so OnKeyDown handlers see the original key.
		/// Afterwards a navigation key is cleared to 0 when Edit fails, so the selection cannot
		/// move on a record that cannot be edited.
		/// </summary>
		protected internal override	void KeyDown( ref ushort Key, TShiftState Shift )
		{
			base.KeyDown( ref Key, Shift );
			switch(Key)
			{
				case 33:
				case 34:
				case 35:
				case 36:
				case 37:
				case 38:
				case 39:
				case 40:
				{
					if(!FDataLink.Edit())
					{
						Key = 0;
					}
;
					break;
				}
			}
;
		}

		/// <summary>
		/// Escape (27) calls Reset on the link. Any character at or above space is cleared to '\0'
		/// when Edit fails. Control characters other than Escape pass through untouched. The base
		/// runs first, so OnKeyPress handlers see the key before it is cleared.
		/// </summary>
		protected internal override	void KeyPress( ref char Key )
		{
			base.KeyPress( ref Key );
			switch(Key)
			{
				case (char) 27:
				{
					FDataLink.Reset();
					break;
				}
				default:
				{
					if(Key >= ' ')
					{
						if(!FDataLink.Edit())
						{
							Key = '\0';
						}
;
					}
;
					break;
				}
			}
;
		}

		/// <summary>
		/// When the component being removed is the current DataSource, the property is set to null
		/// so the link drops its reference. SetDataSource skips the free-notification call for
		/// null. The null test on FDataLink covers notifications that arrive before the constructor
		/// body or after Destroy.
		/// </summary>
		protected internal override	void Notification( Component AComponent, TOperation Operation )
		{
			base.Notification( AComponent, Operation );
			checked
			{
				if(Operation == TOperation.opRemove)
				{
					if(((Object) FDataLink != null) && Object.Equals(AComponent, DataSource))
					{
						DataSource = null;
					}
;
				}
;
			}
;
		}
		#endregion Methods
		#region Constructors
		/// <summary>
		/// The base constructor finishes before FDataLink exists. The link then gets this control
		/// as its owner-side control and is wired to DataChange and UpdateData, which it calls from
		/// then on.
		/// </summary>
		public TDBListBox( Component AOwner )
		:
			base( AOwner )
		{
			FDataLink = new TFieldDataLink();
			FDataLink.Control = this;
			FDataLink.OnDataChange = DataChange;
			FDataLink.OnUpdateData = UpdateData;
		}
		#endregion Constructors
		#region Destructors
		/// <summary>
		/// Disposed_ makes a second call do nothing. The link is freed before base.Destroy runs.
		/// FreeAndNil takes a ref object, so the link goes through a temporary, and the cast back
		/// leaves FDataLink null afterwards.
		/// </summary>
		public override 	void Destroy()
		{
			if(!Disposed_)
			{
				{
					System.Object TempObject = FDataLink;
					FreeAndNil( ref TempObject);
					FDataLink = TempObject as Elrevia.Vcl.TFieldDataLink;
				}

				base.Destroy();
				Disposed_ = true;
			}
		}
		#endregion Destructors
		#region ActionLinks
		/// <summary>
		/// The base class gets the first chance to handle the action; the data link is tried only
		/// if the base returns false and the link still exists. The ?1:0 != 0 wrapper yields the
		/// same boolean.
		/// </summary>
		public override bool ExecuteAction( TBasicAction Action )
		{
			bool result = default(bool);
			result = ((base.ExecuteAction( Action ) || ((Object) FDataLink != null) && FDataLink.ExecuteAction( Action ))?1:0) != 0;
			return result;
		}

		/// <summary>
		/// Same order as ExecuteAction: the base first, then the link if present.
		/// </summary>
		public override bool UpdateAction( TBasicAction Action )
		{
			bool result = default(bool);
			result = ((base.UpdateAction( Action ) || ((Object) FDataLink != null) && FDataLink.UpdateAction( Action ))?1:0) != 0;
			return result;
		}

		/// <summary>
		/// The right-to-left decision is delegated to DBUseRightToLeftAlignment together with the
		/// bound field, rather than to the inherited rule alone.
		/// </summary>
		public override bool UseRightToLeftAlignment(  )
		{
			bool result = default(bool);
			result = DBUseRightToLeftAlignment( this, Field );
			return result;
		}

		#endregion ActionLinks
		#region Properties
		/// <summary>
		/// Read-only and hidden from the designer; it returns the link's current field, which is
		/// null when none is bound.
		/// </summary>
		[Browsable(false)]
		public TField Field
		{
			get
			{
				var result = default(TField);
				result = GetField();
				return result;
			}
		}

		/// <summary>Aligns the control within its container.</summary>
		[Browsable(true)]
		[DefaultValue((short) TAlign.alNone)]
		public new TAlign Align
		{
			get
			{
				TAlign result = default(TAlign);
				result = base.Align;
				return result;
			}
			set {
				base.Align = value;
}
		}

		/// <summary>
		/// From here on most properties only re-declare an inherited one with new, get and set
		/// through base, and add designer attributes. The data-bound exceptions are DataField,
		/// DataSource, Items and ReadOnly.
		/// </summary>
		public new TAnchors Anchors
		{
			get {
				TAnchors result = default(TAnchors);
				result = base.Anchors;
				return result;
			}
			set {
				base.Anchors = value;
}
		}

		#region Anonymous functions
		/// <summary>
		/// The stored_ methods forward to the base so each re-published property keeps the
		/// inherited rule.
		/// </summary>
		public new bool stored_Anchors()
		{
			bool result = default(bool);
			result = base.stored_Anchors();
			return result;
		}

		#endregion Anonymous functions
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool AutoComplete
		{
			get {
				bool result = default(bool);
				result = base.AutoComplete;
				return result;
			}
			set {
				base.AutoComplete = value;
}
		}

		[DefaultValue((short) 15)]
		[Browsable(true)]
		public new TBevelEdges BevelEdges
		{
			get {
				TBevelEdges result = default(TBevelEdges);
				result = base.BevelEdges;
				return result;
			}
			[param: In]
			set {
				base.BevelEdges = value;
}
		}

		[DefaultValue((short) TBevelCut.bvRaised)]
		[Browsable(true)]
		public new TBevelCut BevelInner
		{
			get {
				TBevelCut result = default(TBevelCut);
				result = base.BevelInner;
				return result;
			}
			[param: In]
			set {
				base.BevelInner = value;
}
		}

		[DefaultValue((short) TBevelCut.bvLowered)]
		[Browsable(true)]
		public new TBevelCut BevelOuter
		{
			get {
				TBevelCut result = default(TBevelCut);
				result = base.BevelOuter;
				return result;
			}
			[param: In]
			set {
				base.BevelOuter = value;
}
		}

		[Browsable(true)]
		[DefaultValue((short) TBevelKind.bkNone)]
		public new TBevelKind BevelKind
		{
			get {
				TBevelKind result = default(TBevelKind);
				result = base.BevelKind;
				return result;
			}
			[param: In]
			set {
				base.BevelKind = value;
}
		}

		[DefaultValue(1)]
		[Browsable(true)]
		public new TBevelWidth BevelWidth
		{
			get {
				TBevelWidth result = default(TBevelWidth);
				result = base.BevelWidth;
				return result;
			}
			[param: In]
			set {
				base.BevelWidth = value;
}
		}

		public new TBiDiMode BiDiMode
		{
			get {
				TBiDiMode result = default(TBiDiMode);
				result = base.BiDiMode;
				return result;
			}
			set {
				base.BiDiMode = value;
}
		}

		#region Anonymous functions
		public new bool stored_BiDiMode()
		{
			bool result = default(bool);
			result = base.stored_BiDiMode();
			return result;
		}

		#endregion Anonymous functions
		[DefaultValue((short) TBorderStyle.bsSingle)]
		[Browsable(true)]
		public new TBorderStyle BorderStyle
		{
			get {
				TBorderStyle result = default(TBorderStyle);
				result = base.BorderStyle;
				return result;
			}
			set {
				base.BorderStyle = value;
}
		}

		public new TColor Color
		{
			get {
				TColor result = default(TColor);
				result = base.Color;
				return result;
			}
			set {
				base.Color = value;
}
		}

		#region Anonymous functions
		public new bool stored_Color()
		{
			bool result = default(bool);
			result = base.stored_Color();
			return result;
		}

		#endregion Anonymous functions
		/// <summary>Limits the height, width, or both of a control or form.</summary>
		[Browsable(true)]
		public new TSizeConstraints Constraints
		{
			get {
				TSizeConstraints result = default(TSizeConstraints);
				result = base.Constraints;
				return result;
			}
			[param: In]
			set {
				base.Constraints = value;
}
		}

		public new bool Ctl3D
		{
			get {
				bool result = default(bool);
				result = base.Ctl3D;
				return result;
			}
			set {
				base.Ctl3D = value;
}
		}

		#region Anonymous functions
		public new bool stored_Ctl3D()
		{
			bool result = default(bool);
			result = base.stored_Ctl3D();
			return result;
		}

		#endregion Anonymous functions
		/// <summary>
		/// Goes straight to the link's FieldName; the control holds no copy of the name.
		/// </summary>
		[Browsable(true)]
		public string DataField
		{
			get
			{
				string result = default(string);
				result = GetDataField();
				return result;
			}
			[param: In]
			set
			{
				SetDataField( value );
			}
		}

		/// <summary>
		/// The setter goes through SetDataSource, so a non-null source is also registered for free
		/// notification.
		/// </summary>
		[Browsable(true)]
		public TDataSource DataSource
		{
			get
			{
				TDataSource result = default(TDataSource);
				result = GetDataSource();
				return result;
			}
			set
			{
				SetDataSource( value );
			}
		}

		[DefaultValue((short)(-12)), Browsable(true)]
		public TCursor DragCursor
		{
			get {
				TCursor result = default(TCursor);
				result = base.DragCursor;
				return result;
			}
			set {
				base.DragCursor = value;
}
		}

		[DefaultValue((short) TDragKind.dkDrag), Browsable(true)]
		public TDragKind DragKind
		{
			get {
				TDragKind result = default(TDragKind);
				result = base.DragKind;
				return result;
			}
			set {
				base.DragKind = value;
}
		}

		[DefaultValue((short) TDragMode.dmManual), Browsable(true)]
		public TDragMode DragMode
		{
			get {
				TDragMode result = default(TDragMode);
				result = base.DragMode;
				return result;
			}
			set {
				base.DragMode = value;
}
		}

		public new bool Enabled
		{
			get {
				bool result = default(bool);
				result = base.Enabled;
				return result;
			}
			set {
				base.Enabled = value;
}
		}

		#region Anonymous functions
		public new bool stored_Enabled()
		{
			bool result = default(bool);
			result = base.stored_Enabled();
			return result;
		}

		#endregion Anonymous functions
		public new TFont Font
		{
			get {
				TFont result = default(TFont);
				result = base.Font;
				return result;
			}
			set {
				base.Font = value;
}
		}

		#region Anonymous functions
		public new bool stored_Font()
		{
			bool result = default(bool);
			result = base.stored_Font();
			return result;
		}

		#endregion Anonymous functions
		/// <summary>Specifies run-time behavior when the input language changes.</summary>
		[Browsable(true)]
		[DefaultValue((short) TImeMode.imDontCare)]
		public new TImeMode ImeMode
		{
			get {
				TImeMode result = default(TImeMode);
				result = base.ImeMode;
				return result;
			}
			set {
				base.ImeMode = value;
}
		}

		/// <summary>Specifies the input language for run-time behavior.</summary>
		[Browsable(true)]
		[TImeName]
		public new string ImeName
		{
			[return: TImeName]
			get {
				string result = default(string);
				result = base.ImeName;
				return result;
			}
			[param: TImeName]
			set {
				base.ImeName = value;
}
		}

		[DefaultValue((short) 0), Browsable(true)]
		public new bool IntegralHeight
		{
			get {
				bool result = default(bool);
				result = base.IntegralHeight;
				return result;
			}
			set {
				base.IntegralHeight = value;
}
		}

		/// <summary>Height (in pixels) of individual items, or cells, in the control.</summary>
		[Browsable(true)]
		public new int ItemHeight
		{
			get {
				int result = default(int);
				result = base.ItemHeight;
				return result;
			}
			set {
				base.ItemHeight = value;
}
		}

		/// <summary>Lists the items in the list box.</summary>
		[Browsable(true)]
		public new TStrings Items
		{
			// Unlike the inherited setter, assigning here goes through SetItems. The list is
			// copied in and the selection is re-matched to the field text.
			get
			{
				TStrings result = default(TStrings);
				result = base.Items;
				return result;
			}
			set
			{
				SetItems( value );
			}
		}

		[DefaultValue((short)(-1)), Browsable(true)]
		public new bool ParentBiDiMode
		{
			get {
				bool result = default(bool);
				result = base.ParentBiDiMode;
				return result;
			}
			set {
				base.ParentBiDiMode = value;
}
		}

		/// <summary>Controls whether the contorl uses its parent&apos;s color or its own color.</summary>
		[DefaultValue((short) 0), Browsable(true)]
		public new bool ParentColor
		{
			get {
				bool result = default(bool);
				result = base.ParentColor;
				return result;
			}
			set {
				base.ParentColor = value;
}
		}

		[DefaultValue((short)(-1)), Browsable(true)]
		public new bool ParentCtl3D
		{
			get {
				bool result = default(bool);
				result = base.ParentCtl3D;
				return result;
			}
			set {
				base.ParentCtl3D = value;
}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentFont
		{
			get {
				bool result = default(bool);
				result = base.ParentFont;
				return result;
			}
			set {
				base.ParentFont = value;
}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentShowHint
		{
			get {
				bool result = default(bool);
				result = base.ParentShowHint;
				return result;
			}
			set {
				base.ParentShowHint = value;
}
		}

		/// <summary>Specifies the pop-up menu associated with the list box.</summary>
		[Browsable(true)]
		public new TPopupMenu PopupMenu
		{
			get {
				TPopupMenu result = default(TPopupMenu);
				result = base.PopupMenu;
				return result;
			}
			set {
				base.PopupMenu = value;
}
		}

		/// <summary>
		/// The flag is kept on the data link, not on the control.
		/// </summary>
		[DefaultValue((short) 0)]
		[Browsable(true)]
		public bool ReadOnly
		{
			get
			{
				bool result = default(bool);
				result = GetReadOnly();
				return result;
			}
			set
			{
				SetReadOnly( value );
			}
		}

		public new bool ShowHint
		{
			get {
				bool result = default(bool);
				result = base.ShowHint;
				return result;
			}
			set {
				base.ShowHint = value;
}
		}

		#region Anonymous functions
		public new bool stored_ShowHint()
		{
			bool result = default(bool);
			result = base.stored_ShowHint();
			return result;
		}

		#endregion Anonymous functions
		/// <summary>Indicates whether the items in the list box are strings or a collection of graphics and strings.</summary>
		[DefaultValue((short) TListBoxStyle.lbStandard), Browsable(true)]
		public new TListBoxStyle Style
		{
			get {
				TListBoxStyle result = default(TListBoxStyle);
				result = base.Style;
				return result;
			}
			set {
				base.Style = value;
}
		}

		/// <summary>Place in the tab order where the control receives focus.</summary>
		[DefaultValue((short)(-1)), Browsable(true)]
		public new TTabOrder TabOrder
		{
			get {
				TTabOrder result = default(TTabOrder);
				result = base.TabOrder;
				return result;
			}
			set {
				base.TabOrder = value;
}
		}

		/// <summary>If <c>True</c>, the user can tab to the control.</summary>
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool TabStop
		{
			get {
				bool result = default(bool);
				result = base.TabStop;
				return result;
			}
			set {
				base.TabStop = value;
}
		}

		public new bool Visible
		{
			get {
				bool result = default(bool);
				result = base.Visible;
				return result;
			}
			set {
				base.Visible = value;
}
		}

		#region Anonymous functions
		public new bool stored_Visible()
		{
			bool result = default(bool);
			result = base.stored_Visible();
			return result;
		}

		#endregion Anonymous functions
		/// <summary>
		/// Synchronized on these instance accessors makes each get and set hold the lock on this
		/// control instance for its duration. The same holds for every event property below.
		/// </summary>
		public new TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnClick;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnClick = value;
}
		}

		/// <summary>
		/// Forwards to the base and, like the accessors, runs under the lock on this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new bool stored_OnClick()
		{
			bool result = default(bool);
			result = base.stored_OnClick();
			return result;
		}

		public new TContextPopupEvent OnContextPopup
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnContextPopup;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnContextPopup = value;
}
		}

		public new TNotifyEvent OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnDblClick;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnDblClick = value;
}
		}

		public new TDragDropEvent OnDragDrop
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnDragDrop;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnDragDrop = value;
}
		}

		public new TDragOverEvent OnDragOver
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnDragOver;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnDragOver = value;
}
		}

		public new TDrawItemEvent OnDrawItem
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnDrawItem;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnDrawItem = value;
}
		}

		public new TEndDragEvent OnEndDock
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnEndDock;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnEndDock = value;
}
		}

		public new TEndDragEvent OnEndDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnEndDrag;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnEndDrag = value;
}
		}

		public new TNotifyEvent OnEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnEnter;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnEnter = value;
}
		}

		public new TNotifyEvent OnExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnExit;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnExit = value;
}
		}

		public new TKeyEvent OnKeyDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnKeyDown;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnKeyDown = value;
}
		}

		public new TKeyPressEvent OnKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnKeyPress;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnKeyPress = value;
}
		}

		public new TKeyEvent OnKeyUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnKeyUp;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnKeyUp = value;
}
		}

		public new TMeasureItemEvent OnMeasureItem
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnMeasureItem;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnMeasureItem = value;
}
		}

		public new TMouseActivateEvent OnMouseActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnMouseActivate;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnMouseActivate = value;
}
		}

		public new TMouseEvent OnMouseDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnMouseDown;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnMouseDown = value;
}
		}

		public new TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnMouseEnter;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnMouseEnter = value;
}
		}

		public new TNotifyEvent OnMouseLeave
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnMouseLeave;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnMouseLeave = value;
}
		}

		public new TMouseMoveEvent OnMouseMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnMouseMove;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnMouseMove = value;
}
		}

		public new TMouseEvent OnMouseUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnMouseUp;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnMouseUp = value;
}
		}

		public new TStartDockEvent OnStartDock
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnStartDock;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnStartDock = value;
}
		}

		public new TStartDragEvent OnStartDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get {
return base.OnStartDrag;
}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
base.OnStartDrag = value;
}
		}

		#endregion Properties
		#region Class initialization
		/// <summary>
		/// Forces the static initialization of the DBCtrls unit class to run before any TDBListBox
		/// member is used. DBUseRightToLeftAlignment and other members imported from that unit are
		/// then initialized first.
		/// </summary>
		static TDBListBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCtrls).TypeHandle);
		}
		#endregion Class initialization
	}
}
