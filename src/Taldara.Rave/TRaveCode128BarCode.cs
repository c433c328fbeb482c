// Source: <RvCsBars.pas>
namespace Taldara.Rave
{
	using Elrevia.Vcl;
	using Taldara.Rave.Units;

	// -----------------------------------------------------------------------------
	// TRaveCode128BarCode class
	// -----------------------------------------------------------------------------
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsBars")]
	public partial class TRaveCode128BarCode 
		: Taldara.Rave.TRaveBaseBarCode
	{
		/// <summary>
		/// Writes straight through to the Code 128 engine. The cast assumes FBarCode was built by
		/// CreateBarCodeClass below, and it throws InvalidCastException if FBarCode holds any other
		/// type.
		/// </summary>
		protected internal void SetCodePage(TCodePage128 Value) 
		{
			((TRPBarsCode128) (FBarCode)).CodePage = Value;
		}
	
		protected internal TCodePage128 GetCodePage()
		{
			return ((TRPBarsCode128) (FBarCode)).CodePage;

		}
	
		protected internal void SetOptimize(bool Value) 
		{
			((TRPBarsCode128) (FBarCode)).Optimize = Value;
		}
	
		protected internal bool GetOptimize()
		{
			return ((TRPBarsCode128) (FBarCode)).Optimize;

		}
	
		/// <summary>
		/// Factory override that returns the Code 128 engine, created without an owner. The
		/// CodePage and Optimize accessors in this class all cast FBarCode to this type.
		/// </summary>
		protected internal override TRPBarsBase CreateBarCodeClass() 
		{
			return new TRPBarsCode128(null);

		}
	
		/// <summary>
		/// Defaults are auto-sizing on, a height of 0.25 and a width of 0.50.
		/// </summary>
		public TRaveCode128BarCode(System.ComponentModel.Component AOwner) 
			: base(AOwner)
		{
			AutoSize = true;
			Height = 0.25;
			Width = 0.50;

		}
	
		/// <summary>
		/// The value is kept in the engine, not in this component.
		/// </summary>
		[System.ComponentModel.Browsable(true)] 
		public TCodePage128 CodePage 
		{
			get
			{
				return GetCodePage();
			}
			set 
			{
				SetCodePage(value);
			}
		}

		[System.ComponentModel.Browsable(true)] 
		public bool Optimize 
		{
			get
			{
				return GetOptimize();
			}
			set 
			{
				SetOptimize(value);
			}
		}

		/// <summary>
		/// Redeclared only to show the inherited text as browsable; reads and writes go to
		/// base.Text.
		/// </summary>
		[System.ComponentModel.Browsable(true)] 
		public string Text
		{
			get
			{
				return base.Text;

			}
			set 
			{
				base.Text = value;
			}
		}				
	}
}
