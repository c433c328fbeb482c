using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    // The shared instances of the object model's class references: each static constructor assigns
    // its field, and the registrations and FClassParent links read it.

    public partial class TRpComponent { public partial class RpComponentClass { public static RpComponentClass sharedInstance; } }
    public partial class TRaveBaseImage { public partial class jk { public static jk zf; } }
    public partial class TRaveGraphicImage { public partial class jj { public static jj ze; } }
    public partial class TRaveBitmap { public partial class ji { public static ji zd; } }
    public partial class TRaveMetaFile { public partial class jl { public static jl zg; } }
    public partial class TRavePageNumInit { public partial class jm { public static jm zh; } }
    public partial class TRaveRegion { public partial class jv { public static jv zq; } }
    public partial class TRaveMemo { public partial class jb { public static jb yw; } }
    public partial class TRaveMailMergeItem { public partial class je { public static je yz; } }
    public partial class TRaveSection { public partial class jg { public static jg zb; } }
    public partial class TRavePrintEvent { public partial class jh { public static jh zc; } }
    public partial class TRaveBandStyle { public partial class MetaTRaveBandStyle { public static MetaTRaveBandStyle Instance; } }
    public partial class TRaveIterateBand { public partial class MetaTRaveIterateBand { public static MetaTRaveIterateBand Instance; } }
    public partial class TRaveDataBand { public partial class MetaTRaveDataBand { public static new MetaTRaveDataBand Instance; } }
    public partial class TRaveDataCycle { public partial class MetaTRaveDataCycle { public static MetaTRaveDataCycle Instance; } }
    public partial class TRaveGraphicBase { public partial class GraphicBaseFactory { public static GraphicBaseFactory GraphicBaseInstance; } }
    public partial class TRaveReport { public partial class ReportFactory { public static ReportFactory ve; } }
    public partial class TRaveEvent { public partial class TRaveEventClassInfo { public static TRaveEventClassInfo eventPrototype; } }
    public partial class TRaveSimpleEvent { public partial class SimpleEventFactory { public static SimpleEventFactory vq = new SimpleEventFactory(); } }
    public partial class TRaveContainerControl { public partial class TRaveContainerControlClassInfo { public static TRaveContainerControlClassInfo containerControlPrototype; } }
    public partial class TRaveDataText { public partial class DataTextFactory { public static new DataTextFactory Instance2; } }
    public partial class TRaveDataMemo { public partial class DataMemoFactory { public static new DataMemoFactory Instance2; } }
    public partial class TRaveCalcText { public partial class CalcTextFactory { public static new CalcTextFactory Instance2; } }
    public partial class TRaveEllipse { public partial class EllipseFactory { public static new EllipseFactory Instance2; } }
    public partial class TRaveCircle { public partial class CircleFactory { public static new CircleFactory Instance2; } }
    public partial class TRaveSquare { public partial class SquareFactory { public static new SquareFactory Instance2; } }
    public partial class TRaveDataMirror { public partial class MirrorClassFactory { public static MirrorClassFactory yz; } }
    public partial class TRaveDataMirrorSection { public partial class SectionMirrorClassFactory { public static SectionMirrorClassFactory za; } }
    public partial class TRavePostNetBarCode { public partial class ih { public static ih ye; } }
    public partial class TRaveFormattedField { public partial class TRaveFormattedFieldClassInfo { public static TRaveFormattedFieldClassInfo formattedFieldPrototype; } }
    public partial class TRaveCurrencyField { public partial class TRaveCurrencyFieldClassInfo { public static TRaveCurrencyFieldClassInfo currencyFieldPrototype; } }
    public partial class TRaveBCDField { public partial class TRaveBCDFieldClassInfo { public static TRaveBCDFieldClassInfo bcdFieldPrototype; } }
    public partial class TRaveStringField { public partial class TRaveStringFieldClassInfo { public static TRaveStringFieldClassInfo stringFieldPrototype; } }
    public partial class TRaveIntegerField { public partial class TRaveIntegerFieldClassInfo { public static TRaveIntegerFieldClassInfo integerFieldPrototype; } }
    public partial class TRaveBooleanField { public partial class TRaveBooleanFieldClassInfo { public static TRaveBooleanFieldClassInfo booleanFieldPrototype; } }
    public partial class TRaveFloatField { public partial class TRaveFloatFieldClassInfo { public static TRaveFloatFieldClassInfo floatFieldPrototype; } }
}
