/*
 * Single-line text bound to a data field, optionally translated through a lookup. While printing,
 * the value is read with ProcessDataStr. If LookupDataView, LookupField and LookupDisplay are all
 * set, the shown text becomes the LookupDisplay value for that key. In design, the field name is
 * shown, with the lookup path appended when one is set.
 */
namespace Taldara.Rave
{
	using Elrevia.Delphi;
	using Elrevia.Vcl;
	using Taldara.Rave.Units;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[TUnitNameAttribute("Taldara.Rave.RvCsData")]
	public partial class TRaveDataText : TRaveText
	{
		[ComVisibleAttribute(false), CLSCompliantAttribute(false)]
		public partial class jn
			: Taldara.Rave.TRaveText.ix
		{
			static jn()
			{
				zi = new TRaveDataText.jn();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveDataText).TypeHandle);
			}
			public jn() : base()
			{
				FInstanceTypeHandle = typeof(TRaveDataText).TypeHandle;
				FClassParent = TRaveText.ix.ys;
			}
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new TRaveDataText(AOwner);
			}
		}
		

		/// <summary>
		/// Assignments are ignored because the text comes from the data field.
		/// </summary>
		protected internal override void SetText(string Value)
		{
			
		}
		
		protected internal override string GetText()
		{
			string Result;
			TRaveDataField Field;
			if ((Project as TRaveProjectManager).Printing)
			{
				Result = Taldara.Rave.Units.RvData.ProcessDataStr(this, DataView, DataField);
				if (LookupDataView != null && !string.IsNullOrEmpty(LookupField) && !string.IsNullOrEmpty(LookupDisplay))
				{
					// When the lookup view is the data view itself, no search is needed, and
					// LookupDisplay is read from the current row.
					if (object.Equals(LookupDataView, DataView))
					{
						Result = Taldara.Rave.Units.RvData.ProcessDataStr(this, DataView, LookupDisplay);
					}
					else
					{
						// Otherwise PerformLookup receives the raw value, the source field (null
						// without a DataView), LookupField, LookupDisplay and the LookupInvalid
						// text.
						if (DataView != null)
						{
							Field = DataView.FieldByName(DataField);
						}
						else
						{
							Field = null;
						}
						Result = Taldara.Rave.Units.RvData.PerformLookup(LookupDataView, Result, Field, LookupField, LookupDisplay, LookupInvalid);
					}
				}
			}
			else
			{
				if (string.IsNullOrEmpty(DataField))
				{
					Result = Name;
				}
				else
				{
					// Design label: DataField CustNo with lookup view Customers and LookupDisplay
					// Name gives "CustNo»Customers.Name".
					if (LookupDataView != null && !string.IsNullOrEmpty(LookupField) && !string.IsNullOrEmpty(LookupDisplay))
					{
						Result = DataField + "»" + LookupDataView.Name + "." + LookupDisplay;
					}
					else
					{
						Result = DataField;
					}
				}
			}
			return Result;
		}
		
		protected internal void SetDataField(string Value)
		{
			FDataField = Value;
			Invalidate();
		}
		
		protected internal void SetLookupDataView(TRaveBaseDataView Value)
		{
			FLookupDataView = Value;
			Invalidate();
		}
		
		protected internal void SetLookupField(string Value)
		{
			FLookupField = Value;
			Invalidate();
		}
		
		protected internal void SetLookupDisplay(string Value)
		{
			FLookupDisplay = Value;
			Invalidate();
		}
		
		/// <summary>
		/// Both DataView and LookupDataView follow a replaced component.
		/// </summary>
		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			if (DataView != null && object.Equals(DataView, OldItem))
			{
				DataView = (TRaveBaseDataView)NewItem;
			}
			if (LookupDataView != null && object.Equals(LookupDataView, OldItem))
			{
				LookupDataView = (TRaveBaseDataView)NewItem;
			}
		}
		
		/// <summary>
		/// Truncate starts true; in the designer the text is shown in brackets.
		/// </summary>
		public TRaveDataText(Component AOwner) : base(AOwner)
		{
			FTruncate = true;
			if (Taldara.Rave.Units.RvDefine.InDesigner)
			{
				BracketText = true;
			}
		}
		
		[DefaultValueAttribute(((short)(-1)))]
		[BrowsableAttribute(true)]
		public new bool Truncate
		{
			get
			{
				return base.Truncate;
			}
			set
			{
				base.Truncate = value;
			}
			
		}
		
		[BrowsableAttribute(true)]
		public string DataField
		{
			get
			{
				return FDataField;
			}
			set
			{
				SetDataField(value);
			}
			
		}
		
		[BrowsableAttribute(true)]
		public TRaveBaseDataView DataView
		{
			get
			{
				return FDataView;
			}
			set
			{
				FDataView = value;
			}
			
		}
		
		[BrowsableAttribute(true)]
		public TRaveBaseDataView LookupDataView
		{
			get
			{
				return FLookupDataView;
			}
			set
			{
				SetLookupDataView(value);
			}
			
		}
		
		[BrowsableAttribute(true)]
		public string LookupField
		{
			get
			{
				return FLookupField;
			}
			set
			{
				SetLookupField(value);
			}
			
		}
		
		[BrowsableAttribute(true)]
		public string LookupDisplay
		{
			get
			{
				return FLookupDisplay;
			}
			set
			{
				SetLookupDisplay(value);
			}
			
		}
		
		[BrowsableAttribute(true)]
		public string LookupInvalid
		{
			get
			{
				return FLookupInvalid;
			}
			set
			{
				FLookupInvalid = value;
			}
			
		}

		static TRaveDataText()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsData).TypeHandle);
		}
	}
}
