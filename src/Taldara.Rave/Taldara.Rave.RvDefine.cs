using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>A point in report units (inches unless the project's units factor says otherwise).</summary>
    [TUnitName("Taldara.Rave.RvDefine")]
    public struct TRavePoint
    {
        public double X;
        public double Y;
    }

    /// <summary>A rectangle in report units.</summary>
    [TUnitName("Taldara.Rave.RvDefine")]
    public struct TRaveRect
    {
        public double Left;
        public double Top;
        public double Right;
        public double Bottom;
    }

    [TUnitName("Taldara.Rave.RpDefine")]
    public struct TFloatPoint
    {
        public double X;
        public double Y;
    }

    /// <summary>The font type of the Rave components' Font properties.</summary>
    [TUnitName("Taldara.Rave.RvDefine")]
    public class TRaveFont : TFont
    {
    }

    /// <summary>Handler that replaces one of TRvSystem's forms (setup, status, preview).</summary>
    [TUnitName("Taldara.Rave.RpSystem")]
    public delegate void TRvSystemEvent(TRvSystem ReportSystem, TOverrideMode OverrideMode, ref TForm OverrideForm);

    [TUnitName("Taldara.Rave.RvClass")]
    public class ERaveClass : Exception
    {
        public ERaveClass(string Msg) : base(Msg) { }
    }
}
