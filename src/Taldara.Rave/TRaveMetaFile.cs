/*
 * Image control for metafiles. CreateGraphic supplies a new TMetafile, and ImageValid accepts it
 * only when ActiveImage holds a non-empty one. PrintImage stretch-draws ActiveImage into the
 * rectangle the report builds from the page edges computed by the base Print.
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
	public partial class TRaveMetaFile : TRaveGraphicImage
	{
		[ComVisibleAttribute(false), CLSCompliantAttribute(false)]
		public partial class jl
			: Taldara.Rave.TRaveGraphicImage.jj
		{
			static jl()
			{
				zg = new TRaveMetaFile.jl();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveMetaFile).TypeHandle);
			}
			public jl() : base()
			{
				FInstanceTypeHandle = typeof(TRaveMetaFile).TypeHandle;
				FClassParent = TRaveGraphicImage.jj.ze;
			}
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new TRaveMetaFile(AOwner);
			}
		}
		

		protected internal override TGraphic CreateGraphic()
		{
			TGraphic Result;
			Result = new TMetafile();
			return Result;
		}
		
		/// <summary>
		/// The cast requires ActiveImage to be a TMetafile whenever it is not null.
		/// </summary>
		protected internal override bool ImageValid()
		{
			bool Result;
			int Valid;
			// A metafile that holds no picture counts as invalid and the
			// placeholder is drawn.
			if (ActiveImage() == null || ((TMetafile)ActiveImage()).Empty)
			{
				Valid = 0;
			}
			else
			{
				Valid = 1;
			}
			Result = (Valid != 0);
			return Result;
		}
		
		protected internal override void PrintImage(TBaseReport Report, double X1, double Y1, double X2, double Y2)
		{
			TRect r;
			r = Report.CreateRect(X1, Y1, X2, Y2);
			Report.StretchDraw(r, ActiveImage());
		}
		
		public override string ImageName()
		{
			return Taldara.Rave.Units.RpDefine.Trans("MetaFile");
		}
		
		/// <summary>
		/// The filter accepts both .emf and .wmf files.
		/// </summary>
		public override string ImageFilter()
		{
			return Taldara.Rave.Units.RpDefine.Trans("MetaFile Files") + "(*.emf;*.wmf)|*.emf;*.wmf";
		}
		
		public TRaveMetaFile(Component AOwner) : base(AOwner)
		{
			
		}

		/// <summary>
		/// Runs the RvCsStd unit's static constructor first.
		/// </summary>
		static TRaveMetaFile()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsStd).TypeHandle);
		}
	}
}
