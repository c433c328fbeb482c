// Source: <RvCsBars.pas>
namespace Taldara.Rave
{
	using Elrevia.Vcl;
	using Taldara.Rave.Units;

	// -----------------------------------------------------------------------------
	// TRaveCode39BarCode class
	// -----------------------------------------------------------------------------
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsBars")]
	public class TRaveCode39BarCode 
		: Taldara.Rave.TRaveBaseBarCode
	{
		/// <summary>
		/// Forwards to the Code 39 engine. The cast relies on CreateBarCodeClass having supplied a
		/// TRPBarsCode39 for FBarCode.
		/// </summary>
		protected internal void SetExtended(bool Value) 
		{
			((TRPBarsCode39) (FBarCode)).Extended = Value;
		}
	
		protected internal bool GetExtended()
		{
			return ((TRPBarsCode39) (FBarCode)).Extended;

		}
	
		/// <summary>
		/// Supplies the engine type that both Extended accessors cast to.
		/// </summary>
		protected internal override TRPBarsBase CreateBarCodeClass() 
		{
			return new TRPBarsCode39(null);

		}
	
		public TRaveCode39BarCode(System.ComponentModel.Component AOwner) 
			: base(AOwner)
		{
			AutoSize = true;
			Height = 0.25;
			Width = 0.50;

		}
	
		/// <summary>
		/// Declared with new, so it hides any inherited member of the same name. The flag lives in
		/// the engine, not in this component.
		/// </summary>
		[System.ComponentModel.Browsable(true)] 
		public new bool Extended 
		{
			get
			{
				return GetExtended();
			}
			set 
			{
				SetExtended(value);
			}
		}

		/// <summary>
		/// Redeclared to show the inherited text as browsable.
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
