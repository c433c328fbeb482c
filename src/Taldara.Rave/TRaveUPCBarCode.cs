// Source: <RvCsBars.pas>
namespace Taldara.Rave
{
	using Elrevia.Vcl;
	using Taldara.Rave.Units;

	// -----------------------------------------------------------------------------
	// TRaveUPCBarCode class
	// -----------------------------------------------------------------------------
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsBars")]
	public partial class TRaveUPCBarCode 
		: Taldara.Rave.TRaveBaseBarCode
	{
		/// <summary>
		/// Factory override that returns the UPC engine, created without an owner.
		/// </summary>
		protected internal override TRPBarsBase CreateBarCodeClass() 
		{
			return new TRPBarsUPC(null);

		}
	
		/// <summary>
		/// Uses the same sizing as the EAN item: a height of 0.50, a width of 0.50 and an 11 pt
		/// font on FFont.
		/// </summary>
		public TRaveUPCBarCode(System.ComponentModel.Component AOwner) 
			: base(AOwner)
		{
			AutoSize = true;
			Height = 0.50;
			Width = 0.50;
			FFont.Size = 11;

		}
	
		/// <summary>
		/// Redeclared to show the inherited text as browsable; reads and writes go to base.Text.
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
