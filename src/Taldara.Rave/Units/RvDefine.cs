using System;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RvDefine unit: the engine's global switches and the defaults that new pages and the
    /// preview take (the designer's environment settings).
    /// </summary>
    public sealed class RvDefine
    {
        public const double RaveDelta = 0.00001;
        public static bool InDesigner;
        public static bool RaveInitialized;
        public static bool HoldAddDeleteComponents;
        public static bool SaveEnvOnly;
        /// <summary>The TBaseReport that the report being executed prints on.</summary>
        public static TBaseReport GBaseReport;
        public static int FloatPropPrecision = 3;
        public static double ProjectUnitsFactor = 1.0;
        public static double GridSpacing = 0.1;
        public static int GridLines = 5;
        /// <summary>Print quality per TRavePrinterResolution (default, draft, low, medium, high) as DEVMODE dmPrintQuality.</summary>
        public static readonly int[] RavePrinterResolution = { 0, -1, -2, -3, -4 };
        public static short PaperSize = 1;
        public static double PaperWidth = 8.5;
        public static double PaperHeight = 11.0;
        public static bool AllowSetup = true;
        public static TReportDest PrintDestination = TReportDest.rdPreview;
        public static TColor PreviewGridColor = Graphics.clAqua;
        public static TPenStyle PreviewGridPenStyle = TPenStyle.psSolid;
        public static double PreviewGridHoriz;
        public static double PreviewGridVert;
        public static bool PreviewMonochrome;
        public static TRulerType PreviewRulerType = TRulerType.rtNone;
        public static int PreviewShadowDepth;
        public static TWindowState PreviewWindowState = TWindowState.wsNormal;
        public static double PreviewZoomFactor = 100.0;
        public static int PreviewZoomInc = 10;

        public static void RaveError(string ErrorMessage)
        {
            throw new ERaveClass(ErrorMessage);
        }
    }
}
