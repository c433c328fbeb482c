using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Lookup control that shows the chosen record's list field as its text and drops down a
	/// TPopupDataList of the list dataset. Accepting a row writes its key to DataField.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBCtrls")]
	public class TDBLookupComboBox : TDBLookupControl
	{
		internal TPopupDataList FDataList;

		internal int FDropDownRows;

		internal int FDropDownWidth;

		internal bool FListVisible;

		internal string FText;

		internal TNotifyEvent FOnDropDown;

		internal TNotifyEvent FOnCloseUp;

		/// <summary>
		/// A mouse-up inside the popup accepts the row under the pointer; outside it cancels.
		/// </summary>
		internal void ListMouseUp(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (Button == TMouseButton.mbLeft)
			{
				CloseUp(Units.Types.PtInRect(FDataList.ClientRect, new TPoint(X, Y)));
			}
		}

		/// <summary>
		/// The popup shares the list source and starts on the current key. It is as many rows
		/// as DropDownRows, fewer when the list holds fewer records.
		/// </summary>
		public virtual void DropDown()
		{
			if (!FListVisible && ListActive)
			{
				FOnDropDown?.Invoke(this);
				FDataList.Font = Font;
				FDataList.Width = FDropDownWidth > 0 ? FDropDownWidth : Width;
				FDataList.ReadOnly = !CanModify();
				int count = ListLink.DataSet.RecordCount;
				FDataList.RowCount = count > 0 && FDropDownRows > count ? count : FDropDownRows;
				string names = "";
				for (int i = 0; i < ListFields.Count; i++)
				{
					names += ((TField)ListFields[i]).FieldName + ";";
				}
				FDataList.KeyField = FKeyFieldName;
				FDataList.ListField = names;
				FDataList.ListFieldIndex = ListFields.IndexOf(FListField);
				FDataList.ListSource = ListLink.DataSource;
				FDataList.KeyValue = KeyValue;
				// The popup sits on the form just below the combo box.
				TWinControl host = (TWinControl)Forms.GetParentForm(this) ?? Parent ?? this;
				TPoint P = host.ScreenToClient(ClientToScreen(new TPoint(0, Height)));
				FDataList.Parent = host;
				FDataList.Left = P.X;
				FDataList.Top = P.Y;
				FDataList.set_Visible(true);
				FDataList.BringToFront();
				FListVisible = true;
				Repaint();
			}
		}

		/// <summary>
		/// Hides the popup; with Accept its key is written through SelectKeyValue.
		/// </summary>
		public virtual void CloseUp(bool Accept)
		{
			if (FListVisible)
			{
				object ListValue = FDataList.KeyValue;
				FDataList.set_Visible(false);
				FListVisible = false;
				FDataList.ListSource = null;
				Invalidate();
				SearchText = "";
				if (Accept && CanModify())
				{
					SelectKeyValue(ListValue);
				}
				FOnCloseUp?.Invoke(this);
			}
		}

		/// <summary>
		/// In lookup mode the text is the lookup field's own; otherwise the list field of the
		/// record holding the key, or empty when no record does.
		/// </summary>
		protected internal override void KeyValueChanged()
		{
			if (FLookupMode)
			{
				FText = FDataField.DisplayText;
			}
			else if (ListActive && LocateKey())
			{
				FText = FListField.DisplayText;
			}
			else
			{
				FText = "";
			}
			Invalidate();
		}

		protected internal override void UpdateListFields()
		{
			base.UpdateListFields();
			KeyValueChanged();
		}

		/// <summary>
		/// F4 or Alt+Up/Down opens or closes the list. While it is open the movement keys go to
		/// it; while closed, Up and Down choose the previous or next record at once.
		/// </summary>
		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			base.KeyDown(ref Key, Shift);
			if (Key == 115 || ((Key == 38 || Key == 40) && (Shift & TShiftState.ssAlt) != 0))
			{
				if (FListVisible)
					CloseUp(true);
				else
					DropDown();
				Key = 0;
			}
			else if (FListVisible && (Key == 38 || Key == 40 || Key == 33 || Key == 34))
			{
				FDataList.KeyDown(ref Key, Shift);
				Key = 0;
			}
			else if (!FListVisible && ListActive && CanModify() && (Key == 38 || Key == 40))
			{
				if (!LocateKey())
					ListLink.DataSet.First();
				else
					ListLink.DataSet.MoveBy(Key == 38 ? -1 : 1);
				SelectKeyValue(FKeyField.Value);
				Key = 0;
			}
		}

		/// <summary>
		/// Enter accepts and Escape cancels an open list; other keys feed the type-ahead search.
		/// </summary>
		protected internal override void KeyPress(ref char Key)
		{
			base.KeyPress(ref Key);
			if (FListVisible && (Key == '\r' || Key == (char)27))
			{
				CloseUp(Key == '\r');
				Key = '\u0000';
			}
			else
			{
				ProcessSearchKey(Key);
			}
		}

		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (Button == TMouseButton.mbLeft)
			{
				if (FListVisible)
					CloseUp(false);
				else
					DropDown();
			}
			base.MouseDown(Button, Shift, X, Y);
		}

		protected internal override void Paint()
		{
			Canvas.Font = Font;
			Canvas.Brush.Color = Color;
			TRect R = ClientRect;
			Canvas.FillRect(R);
			Canvas.TextRect(R, 2, 2, FText);
		}

		public TDBLookupComboBox(Component AOwner)
			: base(AOwner)
		{
			Width = 145;
			Height = GetTextHeight() + GetBorderSize() + 4;
			FDataList = new TPopupDataList(this);
			FDataList.set_Visible(false);
			FDataList.set_OnMouseUp(ListMouseUp);
			FDropDownRows = 7;
			FText = "";
		}

		[Browsable(false)]
		[Variant]
		public new object KeyValue
		{
			[return: Variant]
			get { return base.KeyValue; }
			[param: In]
			[param: Variant]
			set { base.KeyValue = value; }
		}

		[Browsable(false)]
		public string Text => FText;

		[Browsable(false)]
		public bool ListVisible => FListVisible;

		public new string DataField
		{
			get { return base.DataField; }
			set { base.DataField = value; }
		}

		public new TDataSource DataSource
		{
			get { return base.DataSource; }
			set { base.DataSource = value; }
		}

		public new string KeyField
		{
			get { return base.KeyField; }
			set { base.KeyField = value; }
		}

		public new string ListField
		{
			get { return base.ListField; }
			set { base.ListField = value; }
		}

		public new TDataSource ListSource
		{
			get { return base.ListSource; }
			set { base.ListSource = value; }
		}

		public new bool ReadOnly
		{
			get { return base.ReadOnly; }
			set { base.ReadOnly = value; }
		}

		[DefaultValue(7)]
		public int DropDownRows
		{
			get { return FDropDownRows; }
			set { FDropDownRows = value; }
		}

		[DefaultValue(0)]
		public int DropDownWidth
		{
			get { return FDropDownWidth; }
			set { FDropDownWidth = value; }
		}

		public TNotifyEvent OnDropDown
		{
			get { return FOnDropDown; }
			set { FOnDropDown = value; }
		}

		public TNotifyEvent OnCloseUp
		{
			get { return FOnCloseUp; }
			set { FOnCloseUp = value; }
		}
	}
}
