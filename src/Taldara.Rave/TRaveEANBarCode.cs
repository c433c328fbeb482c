// Source: <RvCsBars.pas>
namespace Taldara.Rave
{
	using Elrevia.Vcl;
	using Taldara.Rave.Units;

	// -----------------------------------------------------------------------------
	// TRaveEANBarCode class
	// -----------------------------------------------------------------------------
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsBars")]
	public partial class TRaveEANBarCode 
		: Taldara.Rave.TRaveBaseBarCode
	{
		/// <summary>
		/// Factory override that returns the EAN engine, created without an owner.
		/// </summary>
		protected internal override TRPBarsBase CreateBarCodeClass() 
		{
			return new TRPBarsEAN(null);

		}
	
		/// <summary>
		/// Twice as tall as the Code 128 and Code 39 defaults (0.50 against 0.25), with FFont set
		/// to 11 pt.
		/// </summary>
		public TRaveEANBarCode(System.ComponentModel.Component AOwner) 
			: base(AOwner)
		{
			AutoSize = true;
			Height = 0.50;
			Width = 0.50;
			FFont.Size = 11;

		}
	
		/// <summary>
		/// Redeclared to show the inherited text as browsable; the storage stays in the base.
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
