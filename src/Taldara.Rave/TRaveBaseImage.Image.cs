using Elrevia.Vcl;

namespace Taldara.Rave
{
    public abstract partial class TRaveBaseImage
    {
        /// <summary>The image operations each kind of image (bitmap, metafile) implements.</summary>
        protected internal abstract void LoadFromStream(TStream Stream);
        protected internal abstract void UnloadAltImage();
        protected internal abstract bool ImageValid();
        protected internal abstract int ImageWidth();
        protected internal abstract int ImageHeight();
        protected internal abstract void PaintImage(TCanvas Canvas, TRect Dest);
        protected internal abstract void PrintImage(TBaseReport Report, double X1, double Y1, double X2, double Y2);
    }

    public abstract partial class TRaveGraphicImage
    {
        /// <summary>Creates the empty graphic (TBitmap, TMetafile) the image loads into.</summary>
        protected internal abstract TGraphic CreateGraphic();
    }
}
