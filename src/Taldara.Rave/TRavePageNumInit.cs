/*
 * Restarts the report's page numbering when printed. The start value comes from InitDataField in
 * InitDataView, or otherwise from InitValue, and becomes a PageNumOffset relative to the current
 * page.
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

	[TUnitNameAttribute("Taldara.Rave.RvCsStd")]
	public partial class TRavePageNumInit : TRaveComponent
	{
		[ComVisibleAttribute(false), CLSCompliantAttribute(false)]
		public partial class jm
			: Taldara.Rave.TRaveComponent.RaveComponentClass
		{
			static jm()
			{
				zh = new TRavePageNumInit.jm();
				RuntimeHelpers.RunClassConstructor(typeof(TRavePageNumInit).TypeHandle);
			}
			public jm() : base()
			{
				FInstanceTypeHandle = typeof(TRavePageNumInit).TypeHandle;
				FClassParent = TRaveComponent.RaveComponentClass.Instance2;
			}
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new TRavePageNumInit(AOwner);
			}
		}
		

		/// <summary>
		/// InitDataView follows a replaced component.
		/// </summary>
		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			if (InitDataView != null && object.Equals(InitDataView, OldItem))
			{
				InitDataView = (TRaveBaseDataView)NewItem;
			}
		}
		
		protected internal override void Print(TBaseReport AReport)
		{
			int i;
			if (!string.IsNullOrEmpty(InitDataField))
			{
				// The field text goes through StripFloatStr and then StrToFloatDef with a fallback
				// of 1, so unparseable text starts the numbering at 1.
				i = (int)Elrevia.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(Taldara.Rave.Units.RvUtil.StrToFloatDef(Taldara.Rave.Units.RvUtil.StripFloatStr(Taldara.Rave.Units.RvData.ProcessDataStr(this, InitDataView, InitDataField)), 1));
			}
			else
			{
				i = InitValue;
			}
			// The offset makes the current page carry number i: on page 5 with i = 1, the offset
			// is 1 - 5 = -4.
			AReport.PageNumOffset = (i - AReport.CurrentPage);
		}
		
		/// <summary>
		/// Numbering restarts at 1 unless InitValue or a data field is set.
		/// </summary>
		public TRavePageNumInit(Component AOwner) : base(AOwner)
		{
			FInitValue = 1;
		}
		
		[DefaultValueAttribute(((int)(1)))]
		[BrowsableAttribute(true)]
		public int InitValue
		{
			get
			{
				return FInitValue;
			}
			set
			{
				FInitValue = (int)value;
			}
			
		}
		
		[BrowsableAttribute(true)]
		public TRaveBaseDataView InitDataView
		{
			get
			{
				return FInitDataView;
			}
			set
			{
				FInitDataView = value;
			}
			
		}
		
		[BrowsableAttribute(true)]
		public string InitDataField
		{
			get
			{
				return FInitDataField;
			}
			set
			{
				FInitDataField = value;
			}
			
		}

		static TRavePageNumInit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsStd).TypeHandle);
		}
	}
}
