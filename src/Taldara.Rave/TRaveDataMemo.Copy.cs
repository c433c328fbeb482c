/*
 * Shows a data-view field as multi-line memo text. While printing, the text is read through
 * RvData.ProcessDataStr; in design, a bracketed field name is shown instead. DataView follows a
 * replaced component, and AllowPrint stops further output once DonePrinting is set.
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
	public partial class TRaveDataMemo : TRaveMemo
	{
		[ComVisibleAttribute(false), CLSCompliantAttribute(false)]
		public partial class jo
			: Taldara.Rave.TRaveMemo.jb
		{
			static jo()
			{
				zj = new TRaveDataMemo.jo();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveDataMemo).TypeHandle);
			}
			public jo() : base()
			{
				FInstanceTypeHandle = typeof(TRaveDataMemo).TypeHandle;
				FClassParent = TRaveMemo.jb.yw;
			}
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new TRaveDataMemo(AOwner);
			}
		}
		

		/// <summary>
		/// Design placeholder: "[Amount]" for DataField Amount, or "[Name]" when DataField is
		/// empty.
		/// </summary>
		protected internal override string GetText()
		{
			string Result;
			if ((Project as TRaveProjectManager).Printing)
			{
				Result = Taldara.Rave.Units.RvData.ProcessDataStr(this, DataView, DataField);
			}
			else
			{
				if (string.IsNullOrEmpty(DataField))
				{
					Result = "[" + Name + "]";
				}
				else
				{
					Result = "[" + DataField + "]";
				}
			}
			return Result;
		}
		
		protected internal void SetDataField(string Value)
		{
			// In the designer the current LineList is freed. FreeAndNil needs an object variable,
			// so the list goes through Lines and the now-null result is assigned back.
			if (Taldara.Rave.Units.RvDefine.InDesigner && LineList != null)
			{
				object Lines;
				Lines = LineList;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref Lines);
				LineList = Lines as TStrings;
			}
			FDataField = Value;
			Invalidate();
		}
		
		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			if (DataView != null && object.Equals(DataView, OldItem))
			{
				DataView = (TRaveBaseDataView)NewItem;
			}
		}
		
		/// <summary>
		/// Once DonePrinting is set, the memo stays out of any further printing whatever the base
		/// rules say.
		/// </summary>
		public override bool AllowPrint()
		{
			bool Result;
			if (DonePrinting)
			{
				Result = false;
			}
			else
			{
				Result = base.AllowPrint();
			}
			return Result;
		}
		
		[DefaultValueAttribute(((short)(0)))]
		[BrowsableAttribute(true)]
		public new bool ContainsRTF
		{
			get
			{
				return base.ContainsRTF;
			}
			set
			{
				base.ContainsRTF = value;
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

		static TRaveDataMemo()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsData).TypeHandle);
		}
		
		public TRaveDataMemo(Component AOwner) : base(AOwner)
		{
			
		}
	}
}
