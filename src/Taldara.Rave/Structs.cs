/*
 * Declares the shared value types for the report code: byte-backed element enums, [Flags] set
 * enums whose bits mirror those elements, callback delegate signatures, and a few small structs.
 * Each set enum is tied to its element enum by TSetElementTypeAttribute. Element ordinal n becomes
 * bit 1 << n in the set, so the underlying type must have at least as many bits as the element
 * enum has members. The delegates come in families that share one parameter list, and each family
 * differs only in its return type or in the parameter struct it takes. Nothing here holds state or
 * runs code.
 */
using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
	// ══════════════════════════════════════════════════════
	// Enums
	// ══════════════════════════════════════════════════════
	#region Enums
	[Serializable, Flags, Elrevia.Delphi.TSetElementTypeAttribute(typeof(TOpKind))] public enum ExtendedOpKindFlags : uint { okTerm = 1u, okAssign = 2u, okAddAssign = 4u, okSubAssign = 8u, okMulAssign = 16u, okDivAssign = 32u, okEQ = 64u, okNE = 128u, okLT = 256u, okGT = 512u, okLE = 1024u, okGE = 2048u, okIS = 4096u, okAdd = 8192u, okSub = 16384u, okOR = 32768u, okXOR = 65536u, okMul = 131072u, okDiv = 262144u, okIDiv = 524288u, okMod = 1048576u, okAND = 2097152u, okSHL = 4194304u, okSHR = 8388608u, okAs = 16777216u, okPos = 33554432u, okNeg = 67108864u, okNOT = 134217728u, okLeftAssign = 268435456u, okRightAssign = 536870912u, okFunction = 1073741824u, okMethod = 2147483648u }
	/// <summary>
	/// Byte-sized set over TOpKind that has room for only its first eight elements, okTerm (ordinal
	/// 0, bit 1) through okNE (ordinal 7, bit 128); okLT, ordinal 8, would need bit 256 and cannot
	/// be stored in this type.
	/// </summary>
	[Serializable, Flags, Elrevia.Delphi.TSetElementTypeAttribute(typeof(TOpKind))] public enum OpKindByteFlags : byte { okTerm = 1, okAssign = 2, okAddAssign = 4, okSubAssign = 8, okMulAssign = 16, okDivAssign = 32, okEQ = 64, okNE = 128 }
	/// <summary>
	/// Same members and bit values as OpKindByteFlags, so a value converts between the two by a
	/// plain cast with no bit remapping, e.g. okEQ | okNE is 192 in both.
	/// </summary>
	[Serializable, Flags, Elrevia.Delphi.TSetElementTypeAttribute(typeof(TOpKind))] public enum OpKindByteSet : byte { okTerm = 1, okAssign = 2, okAddAssign = 4, okSubAssign = 8, okMulAssign = 16, okDivAssign = 32, okEQ = 64, okNE = 128 }
	/// <summary>
	/// Covers all 32 TOpKind ordinals, so every bit of the uint is used: okMethod, ordinal 31, is
	/// 2147483648u (1u &lt;&lt; 31), which a signed int would hold only as a negative number.
	/// Members and values match ExtendedOpKindFlags one for one.
	/// </summary>
	[Serializable, Flags, Elrevia.Delphi.TSetElementTypeAttribute(typeof(TOpKind))] public enum FullOpKindFlags : uint { okTerm = 1u, okAssign = 2u, okAddAssign = 4u, okSubAssign = 8u, okMulAssign = 16u, okDivAssign = 32u, okEQ = 64u, okNE = 128u, okLT = 256u, okGT = 512u, okLE = 1024u, okGE = 2048u, okIS = 4096u, okAdd = 8192u, okSub = 16384u, okOR = 32768u, okXOR = 65536u, okMul = 131072u, okDiv = 262144u, okIDiv = 524288u, okMod = 1048576u, okAND = 2097152u, okSHL = 4194304u, okSHR = 8388608u, okAs = 16777216u, okPos = 33554432u, okNeg = 67108864u, okNOT = 134217728u, okLeftAssign = 268435456u, okRightAssign = 536870912u, okFunction = 1073741824u, okMethod = 2147483648u }
	#endregion

	// ══════════════════════════════════════════════════════
	// Delegate and Enum Types
	// ══════════════════════════════════════════════════════
	#region Delegate and Enum Types
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCmHuff")] public delegate ushort IOFuncType(ref object Buffer, ushort Amount);
	/// <summary>
	/// Like the other element enums here it is backed by byte, with ordinals assigned from 0 in
	/// declaration order, so amPositioning is 0 and amAppearance is 1; reordering members changes
	/// every value already stored as a number.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TAccuracyMethod : byte { amPositioning, amAppearance }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEDefine")] public enum TAddressLoc : byte { alBP, alSP, alDS }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TBKMode : byte { bkTransparent, bkOpaque }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsRpt")] public enum TBandPositionMode : byte { pmOffset, pmOverlay, pmAbsolute }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsRpt")] public enum TBandPrintLoc : byte { plBodyHeader, plGroupHeader, plRowHeader, plMaster, plDetail, plRowFooter, plGroupFooter, plBodyFooter }
	/// <summary>
	/// Set form of TBandPrintLoc: element ordinal n maps to bit 1 &lt;&lt; n, e.g. plDetail is
	/// ordinal 4 and bit 16, and a set holding plBodyHeader and plGroupHeader is 1 | 2 = 3. The
	/// eight elements fill the byte exactly.
	/// </summary>
	[Serializable, Flags, Elrevia.Delphi.TSetElementTypeAttribute(typeof(TBandPrintLoc)), Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsRpt")] public enum TBandPrintLocSet : byte { plBodyHeader = 1, plGroupHeader = 2, plRowHeader = 4, plMaster = 8, plDetail = 16, plRowFooter = 32, plGroupFooter = 64, plBodyFooter = 128 }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsRpt")] public enum TBandPrintOcc : byte { poFirst, poNewPage, poNewColumn }
	/// <summary>
	/// Set form of TBandPrintOcc with the same ordinal-to-bit rule: poNewColumn is ordinal 2 and
	/// bit 4, the empty set is 0 and all three bits together are 7.
	/// </summary>
	[Serializable, Flags, Elrevia.Delphi.TSetElementTypeAttribute(typeof(TBandPrintOcc)), Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsRpt")] public enum TBandPrintOccSet : byte { poFirst = 1, poNewPage = 2, poNewColumn = 4 }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpBars")] public enum TBarCodeRotation : byte { Rot0, Rot90, Rot180, Rot270 }
	/// <summary>
	/// Every ...Caller delegate in this file takes the same (int Proc, ref object StackData, int
	/// StackItems) parameters and differs only in return type, so the delegate is chosen by the
	/// type of value expected back. StackData is passed by ref, so the callee can replace the
	/// caller's object reference.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")] public delegate bool TBolCaller(int Proc, ref object StackData, int StackItems);
	/// <summary>
	/// Each member's ordinal equals the sum of its sides with left = 1, right = 2, top = 4, bottom
	/// = 8: blLeftTop is 1 + 4 = 5, blNoBottom is 1 + 2 + 4 = 7, blNoLeft is 2 + 4 + 8 = 14, blNone
	/// is 0 and blAll is 15.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TBoxLines : byte { blNone, blLeft, blRight, blLeftRight, blTop, blLeftTop, blRightTop, blNoBottom, blBottom, blLeftBottom, blRightBottom, blNoTop, blTopBottom, blNoRight, blNoLeft, blAll }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")] public delegate byte TBytCaller(int Proc, ref object StackData, int StackItems);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")] public delegate char TChrCaller(int Proc, ref object StackData, int StackItems);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")] public delegate object TClassCaller(int Proc, ref object StackData, int StackItems);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpBars")] public enum TCodePage128 : byte { cpCodeA, cpCodeB, cpCodeC }
	/// <summary>
	/// Both streams come from the caller, and CompressMethod is passed by ref, so the handler can
	/// set the name that the caller reads back after the call returns.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpRenderPDF")] public delegate void TCompressEvent(Elrevia.Vcl.TStream InStream, Elrevia.Vcl.TStream OutStream, ref string CompressMethod);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")] public delegate Elrevia.Delphi.Currency TCurCaller(int Proc, ref object StackData, int StackItems);
	/// <summary>
	/// Each TDL...Proc delegate takes its own parameter struct by ref, so the callee reads its
	/// inputs from the caller's struct and writes results into that same struct instead of
	/// returning a value; binding a method that takes a different struct type is a compile error.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLConnectionCloseProc(ref Taldara.Rave.TDLConnectionClose Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLConnectionConfigureProc(ref Taldara.Rave.TDLConnectionConfigure Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLConnectionOpenProc(ref Taldara.Rave.TDLConnectionOpen Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLGetErrorTextProc(ref Taldara.Rave.TDLErrorText Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLGetFieldsProc(ref Taldara.Rave.TDLFields Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLGetTablesProc(ref Taldara.Rave.TDLTables Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLInformationProc(ref Taldara.Rave.TDLInformation Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLResultSetCloseProc(ref Taldara.Rave.TDLResultSetClose Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLResultSetConfigureProc(ref Taldara.Rave.TDLResultSetConfigure Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLResultSetEOFProc(ref Taldara.Rave.TDLResultSetEOF Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLResultSetFirstProc(ref Taldara.Rave.TDLResultSetFirst Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLResultSetGetRowProc(ref Taldara.Rave.TDLResultSetRow Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLResultSetNextProc(ref Taldara.Rave.TDLResultSetNext Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLResultSetOpenProc(ref Taldara.Rave.TDLResultSetOpen Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLResultSetSetFilterProc(ref Taldara.Rave.TDLResultSetFilter Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")] public delegate void TDLResultSetSetSortProc(ref Taldara.Rave.TDLResultSetSort Params);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDirectDataView")] public delegate void TDataActionEvent(Taldara.Rave.TRaveDataSystem DataSystem, Taldara.Rave.TRaveDataAction DataAction);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDataField")] public enum TDataRowType : byte { rtFirst, rtMiddle, rtLast }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")] public delegate double TDblCaller(int Proc, ref object StackData, int StackItems);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public delegate void TDecodeImageEvent(object Sender, Elrevia.Vcl.TStream ImageStream, string ImageType, Elrevia.Vcl.TBitmap Bitmap);
	/// <summary>
	/// Backed by byte with destPrinter at ordinal 0, so default(TDestination) and a zero-filled
	/// field both mean destPrinter.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TDestination : byte { destPrinter, destPreview, destFile, destNone, destCustomFile }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TDeviceState : byte { dsNone, dsIC, dsDC }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public enum TDisplayOn : byte { doParent, doAll, doPreviewOnly, doPrinterOnly }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TDuplex : byte { dupSimplex, dupVertical, dupHorizontal }
	/// <summary>
	/// Returns double like TDblCaller, with the same parameters; the Elrevia.Delphi.Extended
	/// attribute on the return value is the only difference between the two signatures.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")][return: Elrevia.Delphi.Extended] public delegate double TExtCaller(int Proc, ref object StackData, int StackItems);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TFontAlign : byte { faBaseline, faTop, faBottom }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public enum TFontAttribute : byte { faAll, faName, faSize, faBold, faItalic, faUnderline }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TFrameMode : byte { fmInside, fmSplit, fmOutside }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public enum TGotoMode : byte { gmGotoDone, gmGotoNotDone, gmCallEach }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEDefine")] public enum TIDKind : byte { idkVar, idkType, idkConst, idkFunc, idkMethod, idkOp }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpRenderRTF")] public enum TImageEncoding : byte { ieBinary, ieHex }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpRenderRTF")] public enum TImageOutput : byte { ioHigherQuality, ioSmallerSize }
	/// <summary>
	/// Names the bounds of a 1..100 range that is stored in a byte; the enum type itself does not
	/// reject a cast such as (TImageQualityRange)0 or (TImageQualityRange)101, so any check against
	/// MinValue and MaxValue has to happen where the value is assigned.
	/// </summary>
	[TSubrange, TUInt32Subrange(1u, 100u, typeof(byte)), Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpRenderPDF")] public enum TImageQualityRange : byte { MinValue = 1, MaxValue = 100 }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvClass")] public delegate bool TIncludeFunc(System.ComponentModel.Component Value, int Data);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")] public delegate int TIntCaller(int Proc, ref object StackData, int StackItems);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TLineHeightMethod : byte { lhmLinesPerInch, lhmFont, lhmUser }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public enum TLineWidthType : byte { wtPoints, wtPixels }
	/// <summary>
	/// Ordinals are fixed by position: the sixteen named macros take 0..15 and the user macros
	/// follow, so midUserNN has ordinal 15 + NN, e.g. midUser01 is 16 and midUser20 is 35;
	/// inserting a member shifts every later ordinal.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TMacroID : byte { midCurrDateShort, midCurrDateLong, midCurrDateUS, midCurrDateInter, midCurrTimeShort, midCurrTimeLong, midCurrTimeAMPM, midCurrTime24, midFirstPage, midLastPage, midTotalPages, midCurrentPage, midRelativePage, midPrinterName, midDriverName, midPortName, midUser01, midUser02, midUser03, midUser04, midUser05, midUser06, midUser07, midUser08, midUser09, midUser10, midUser11, midUser12, midUser13, midUser14, midUser15, midUser16, midUser17, midUser18, midUser19, midUser20 }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TMarginMethod : byte { mmScaled, mmFixed }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsStd")] public enum TMatchSide : byte { msWidth, msHeight, msBoth, msInside }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEDefine")] public enum TMemberType : byte { mtElement, mtField, mtMethod, mtProperty }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEType")] public enum TMethodOptions : byte { moVirtual, moOverride }
	/// <summary>
	/// Set form of TMethodOptions: moVirtual, ordinal 0, is bit 1 and moOverride, ordinal 1, is bit
	/// 2, so a set holding both is 3.
	/// </summary>
	[Serializable, Flags, Elrevia.Delphi.TSetElementTypeAttribute(typeof(TMethodOptions)), Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEType")] public enum TMethodOptionsSet : byte { moVirtual = 1, moOverride = 2 }
	/// <summary>
	/// The 32 members occupy ordinals 0..31, which are the bit positions used by the uint op-kind
	/// sets above; a 33rd member would have no bit in those sets.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEDefine")] public enum TOpKind : byte { okTerm, okAssign, okAddAssign, okSubAssign, okMulAssign, okDivAssign, okEQ, okNE, okLT, okGT, okLE, okGE, okIS, okAdd, okSub, okOR, okXOR, okMul, okDiv, okIDiv, okMod, okAND, okSHL, okSHR, okAs, okPos, okNeg, okNOT, okLeftAssign, okRightAssign, okFunction, okMethod }
	/// <summary>
	/// poDefault is ordinal 2, not 0, so default(TOrientation) is poPortrait rather than poDefault.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TOrientation : byte { poPortrait, poLandScape, poDefault }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpBars")] public delegate void TOverrideBar(double X1, double Y1, double X2, double Y2);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpSystem")] public enum TOverrideMode : byte { omCreate, omShow, omWait, omFree }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpBars")] public delegate void TOverrideText(string Text);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpRenderPDF")] public enum TPDFFontEncoding : byte { feMacRomanEncoding, feMacExpertEncoding, feWinAnsiEncoding, fePDFDocEncoding, feStandardEncoding }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpRenderPDF")] public enum TPDFFontStyles : byte { psNormal, psBold, psItalic, psBoldItalic }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEType")] public enum TParamType : byte { ptValue, ptVar }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TPrintJustify : byte { pjCenter, pjLeft, pjRight, pjBlock }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TPrintJustifyVert : byte { pjTop, pjMiddle, pjBottom }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public delegate bool TPrintPageEvent(object Sender, ref int PageNum);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TPrintUnits : byte { unInch, unMM, unCM, unPoint, unUser }
	/// <summary>
	/// Returning void* means this declaration and any method bound to it need an unsafe context;
	/// the parameter list matches the other caller delegates.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")] public unsafe delegate void* TPtrCaller(int Proc, ref object StackData, int StackItems);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TRPDataType : byte { dtString, dtInteger, dtBoolean, dtFloat, dtCurrency, dtBCD, dtDate, dtTime, dtDateTime, dtBlob, dtMemo, dtGraphic, dtInt64 }
	/// <summary>
	/// Thirteen elements need bits 0..12, more than a byte holds, so the set is a ushort: dtInt64
	/// is ordinal 12 and bit 4096, and dtDate | dtTime is 64 | 128 = 192.
	/// </summary>
	[Serializable, Flags, Elrevia.Delphi.TSetElementTypeAttribute(typeof(TRPDataType)), Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TRPDataTypeSet : ushort { dtString = 1, dtInteger = 2, dtBoolean = 4, dtFloat = 8, dtCurrency = 16, dtBCD = 32, dtDate = 64, dtTime = 128, dtDateTime = 256, dtBlob = 512, dtMemo = 1024, dtGraphic = 2048, dtInt64 = 4096 }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TRTFTokenType : byte { ttControlWord, ttControlSymbol, ttGroupBegin, ttGroupEnd, ttText }
	/// <summary>
	/// Set over TRTFTokenType using bits 1 through 16; ttGroupBegin | ttGroupEnd together are 4 | 8
	/// = 12.
	/// </summary>
	[Serializable, Flags, Elrevia.Delphi.TSetElementTypeAttribute(typeof(TRTFTokenType)), Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TRTFTokenTypeSet : byte { ttControlWord = 1, ttControlSymbol = 2, ttGroupBegin = 4, ttGroupEnd = 8, ttText = 16 }
	/// <summary>
	/// cfNone is ordinal 0, so default(TRaveCalcFunction) and a zero-filled field both mean no
	/// function.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsData")] public enum TRaveCalcFunction : byte { cfNone, cfTrunc, cfFrac, cfRound, cfNeg, cfAbs, cfSin, cfCos, cfArcTan, cfSqr, cfSqrt, cfInc, cfDec, cfRandom, cfRound1, cfRound2, cfRound3, cfRound4, cfRound5, cfSecsToTime, cfMinsToTime, cfHoursToTime, cfTimeToSecs, cfTimeToMins, cfTimeToHours, cfPercent }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsData")] public enum TRaveCalcOperator : byte { coAdd, coSub, coMul, coDiv, coMod, coExp, coGreater, coLesser, coAverage }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public enum TRaveCalcType : byte { ctCount, ctSum, ctMin, ctMax, ctAverage }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvClass")] public delegate void TRaveCallback();
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvClass")] public enum TRaveComponentStyle : byte { rcsContainer, rcsInvisible, rcsLoading, rcsReflecting }
	/// <summary>
	/// The first four members mirror the TRaveComponentStyle ordinals 0..3 as bits 1, 2, 4 and 8,
	/// e.g. rcsLoading, ordinal 2, is bit 4, and rcsContainer | rcsInvisible is 3.
	/// </summary>
	[Serializable, Flags, Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvClass"), Elrevia.Delphi.TSetElementTypeAttribute(typeof(TRaveComponentStyle))] public enum TRaveComponentStyleSet : byte { rcsContainer = 1, rcsInvisible = 2, rcsLoading = 4, rcsReflecting = 8, rcsCopying = 16 }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TRaveConnectionError : byte { ceAbort, ceInform, cePrompt }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDirectDataView")] public enum TRaveDataAction : byte { daOpen, daClose }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDirectDataView")] public enum TRaveDataResult : byte { drContinue, drAbort, drPause }
	/// <summary>
	/// Same buffer, size and data shape as TRaveSaveCallbackProc, but with nint in place of void*,
	/// so it can be declared and invoked without unsafe code.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpRave")] public delegate void TRaveDesignerSaveCallbackProc(nint Buf, int Size, nint Data);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsData")] public enum TRaveDisplayType : byte { dtNumericFormat, dtDateTimeFormat }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public enum TRaveFillStyle : byte { fsSolid, fsClear, fsHorizontal, fsVertical, fsFDiagonal, fsBDiagonal, fsCross, fsDiagCross, fsNone }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public enum TRaveHAnchor : byte { anhLeft, anhRight, anhCenter, anhStretch, anhResize, anhSpread }
	/// <summary>
	/// pcDefault is ordinal 2, so default(TRavePrinterCollate) is pcFalse, not pcDefault; the same
	/// holds for the duplex and resolution enums below, where the ...Default member is last.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public enum TRavePrinterCollate : byte { pcFalse, pcTrue, pcDefault }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public enum TRavePrinterDuplex : byte { pdSimplex, pdHorizontal, pdVertical, pdDefault }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public enum TRavePrinterResolution : byte { prDraft, prLow, prMedium, prHigh, prDefault }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvClass")] public delegate void TRaveReaderProc(Taldara.Rave.TRaveReader Reader);
	/// <summary>
	/// Pointer form of the save callback; because it takes void*, binding or invoking it needs an
	/// unsafe context, unlike the nint form TRaveDesignerSaveCallbackProc.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public unsafe delegate void TRaveSaveCallbackProc(void* Buf, int Size, void* Data);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDefine")] public enum TRaveVAnchor : byte { anvTop, anvBottom, anvCenter, anvStretch, anvResize, anvSpread }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvClass")] public delegate void TRaveWriterProc(Taldara.Rave.TRaveWriter Writer);
	/// <summary>
	/// rdScreen is declared equal to rdPreview, so both names hold ordinal 0 and compare equal; a
	/// switch over TReportDest cannot give them separate case labels.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TReportDest : byte { rdPreview, rdPrinter, rdFile, rdScreen = rdPreview }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TReportEventType : byte { reBeginPage, reEndPage }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TRulerType : byte { rtNone, rtHorizCm, rtVertCm, rtBothCm, rtHorizIn, rtVertIn, rtBothIn }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpCon")] public enum TRuntimeVisibility : byte { rtNone, rtDeveloper, rtEndUser }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEDefine")] public enum TScope : byte { scPrivate, scProtected, scPublic }
	/// <summary>
	/// Set over TScope with scPrivate 1, scProtected 2 and scPublic 4; the set of the two
	/// non-private scopes is 2 | 4 = 6.
	/// </summary>
	[Serializable, Flags, Elrevia.Delphi.TSetElementTypeAttribute(typeof(TScope)), Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEDefine")] public enum TScopeSet : byte { scPrivate = 1, scProtected = 2, scPublic = 4 }
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")] public delegate sbyte TShtCaller(int Proc, ref object StackData, int StackItems);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")] public delegate short TSmlCaller(int Proc, ref object StackData, int StackItems);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEUtil")] public delegate float TSngCaller(int Proc, ref object StackData, int StackItems);
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpDefine")] public enum TStreamMode : byte { smMemory, smFile, smUser, smTempFile }
	#endregion

	// ══════════════════════════════════════════════════════
	// Record Structs
	// ══════════════════════════════════════════════════════
	#region Record Structs
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)] internal struct PsTextBuffer { public string psText; }
	/// <summary>
	/// The structs in this region use LayoutKind.Auto, which lets the runtime choose field order,
	/// so they cannot be marshalled to unmanaged code. Being value types, assignment copies them,
	/// and a change made through a copy reaches the original only if it is passed by ref.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)] internal struct LabelTextBuffer { public string LText; }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)] internal struct RecordIdHolder { public int id; }
	/// <summary>
	/// Pairs a font style set with a font name as one value; assigning a FontSpec copies both
	/// fields together.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)] internal struct FontSpec { public Elrevia.Vcl.TFontStyles AFontStyles; public string AFontName; }
	#endregion

}
