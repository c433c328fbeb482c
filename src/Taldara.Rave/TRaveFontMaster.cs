// Source: <RvCsStd.pas>
namespace Taldara.Rave
{
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using Taldara.Rave.Units;

	// -----------------------------------------------------------------------------
	// TRaveFontMaster class
	// -----------------------------------------------------------------------------
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsStd")]
	public partial class TRaveFontMaster 
		: Taldara.Rave.TRaveComponent
	{
		/// <summary>
		/// Assign copies Value's settings into the owned FFont, so the instance freed in Dispose
		/// never changes. Invalidate then triggers a repaint. Text items attached to this master
		/// take their font from it when painting and printing.
		/// </summary>
		protected internal void SetFont(TRaveFont Value) 
		{
			FFont.Assign( Value);
			Invalidate();
			return;
		}
	
		/// <summary>
		/// Uses the same Arial 10 pt black defaults as a text item's own font.
		/// </summary>
		public TRaveFontMaster(System.ComponentModel.Component AOwner) 
			: base(AOwner)
		{
			FFont = new TRaveFont();
			FFont.Name = "Arial";
			FFont.Size = 10;
			FFont.Style = new TFontStyles();
			FFont.Color = Graphics.clBlack;

		}
	
		/// <summary>
		/// Guarded by Disposed_ so repeated calls do nothing. The font is freed before base
		/// disposal.
		/// </summary>
		public override void  Dispose() 
		{
			if (!Disposed_) 
			{
				object tmpFFont = FFont;
				SysUtils.FreeAndNil( ref tmpFFont);
				FFont = tmpFFont as TRaveFont;
				base.Dispose();
				Disposed_ = true;
			}
			return;
		}

		[System.ComponentModel.Browsable(true)] 
		public Taldara.Rave.TRaveFont Font
		{
			get
			{
				return FFont;
			}
			set 
			{
				SetFont(value);
			}
		}				
	}
}
