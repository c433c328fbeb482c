/*
 * Holds the constants, lookup tables and helpers used to work with midas.dll's dataset objects
 * through COM. The unnumbered tables translate between TFieldType ordinals and the fld type and
 * subtype codes declared further down. CreateDbClientObject gets a class factory through the
 * DllGetClassObject delegate, which RegisterMidasLib installs, and creates the requested interface
 * from it. Data packets move between one-dimensional byte safe arrays held as IntPtr and byte[]
 * variants: VarToDataPacket copies into a new safe array, DataPacketToVariant copies back out, and
 * FreeDataPacket destroys one. The static constructor runs dependent units' class constructors,
 * registers Finalization and creates ThreadLock.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{

public sealed partial class DSIntf
{

	/// <summary>
	/// Plain object created by CreateThreadLock during the static constructor; Finalization hands
	/// it to SysUtils.FreeAndNil and stores back the result.
	/// </summary>
	internal static object ThreadLock;

	/// <summary>
	/// Starts false and is set to true by RegisterMidasLib.
	/// </summary>
	internal static bool DbClientChecked = false;

	/// <summary>
	/// Class-object function that CreateDbClientObject calls to get an IClassFactory;
	/// RegisterMidasLib assigns it.
	/// </summary>
	internal static TDllGetClassObject DllGetClassObject;

	/// <summary>
	/// Passed as the interface id, not as a class id, when CreateDbClientObject asks
	/// DllGetClassObject for the factory.
	/// </summary>
	internal static readonly String CLSID_IClassFactory = "00000001-0000-0000-C000-000000000046";

	/// <summary>
	/// The CLSID_ strings are static readonly fields while the GUID_ strings below are const, so
	/// only the GUID_ values can appear in attribute arguments or constant switch labels.
	/// </summary>
	public static readonly String CLSID_DSBase = "9E8D2FA1-591C-11D0-BF52-0020AF32BD64";
	public static readonly String CLSID_DSCursor = "9E8D2FA3-591C-11D0-BF52-0020AF32BD64";
	public static readonly String CLSID_DSWriter = "9E8D2FA5-591C-11D0-BF52-0020AF32BD64";
	public const String GUID_DSBASE = "9E8D2FA2-591C-11D0-BF52-0020AF32BD64";
	public const String GUID_DSCursor = "9E8D2FA4-591C-11D0-BF52-0020AF32BD64";
	public const String GUID_DSWriter = "9E8D2FA6-591C-11D0-BF52-0020AF32BD64";
	public const byte dsRecUnmodified = 0x00;
	public const byte dsRecOrg = 0x01;
	public const byte dsRecDeleted = 0x02;
	public const byte dsRecNew = 0x04;
	public const byte dsRecModified = 0x08;
	public const byte dsUnused = 0x20;
	public const byte dsDetUpd = 0x40;
	/// <summary>
	/// Equals 0x01 | 0x02 | 0x20; ANDing a flags byte with it gives zero only when none of the
	/// dsRecOrg, dsRecDeleted and dsUnused bits is set, e.g. 0x08 &amp; 0x23 = 0.
	/// </summary>
	public const byte dsIsNotVisible = dsRecOrg | dsRecDeleted | dsUnused;//  $23
	/// <summary>
	/// ~0x23 is the int -36, which fits in sbyte, so the cast keeps the bit pattern 0xDC: every bit
	/// except those three.
	/// </summary>
	public const sbyte dsIsVisible = (sbyte)~dsIsNotVisible; // bitwise complement of dsIsNotVisible

	//fld attributes
	public const byte fldAttrHIDDEN = 0x0001;
	public const byte fldAttrREADONLY = 0x0002;
	public const byte fldAttrREQUIRED = 0x0004;
	public const byte fldAttrLINK = 0x0008;

	//cloneWithoutIndex blank handling
	public const byte BLANK_NULL = 1;
	public const byte BLANK_NOTCHANGED = 2;

	/// <summary>
	/// Maximum fields that make up a key in this table
	/// </summary>
	public const byte MAXKEYFIELDS = 16;

	/// <summary>
	/// mdCASCADEDEL, mdCASCADEMOD and mdALLOWLINKCHANGE are separate bits (0x04, 0x08, 0x10), so
	/// they can be ORed together and tested one by one.
	/// </summary>
	public const byte mdCASCADEDEL = 0x04;

	public const byte mdCASCADEMOD = 0x08;

	public const byte mdALLOWLINKCHANGE = 16;

	public const ushort MIDASPATHLEN = 261;

	public const byte MIDASNAMELEN = 32;

	public const byte dscbrSKIP = 1;

	public const byte dscbrABORT = 2;

	public const byte dscbrMERGE = 3;

	public const byte dscbrAPPLY = 4;

	public const byte dscbrIGNORE = 5;

	/// <summary>
	/// Alias of dscbrAPPLY; both are 4, so code that compares values cannot tell CORRECT from
	/// APPLY, and in the same way dscbrCANCEL equals dscbrIGNORE at 5.
	/// </summary>
	public const byte dscbrCORRECT = dscbrAPPLY;

	public const byte dscbrCANCEL = dscbrIGNORE;

	public const byte dscbrREFRESH = 6;

	//XMLStyle values
	public const byte xmlUNTYPED = 0x01;
	public const byte xmlXMLDATATYPED = 0x02;
	public const byte xmlXMLSCHEMA = 0x04;
	public const byte xmlXMLUTF8 = 0x08;

	/// <summary>
	/// 0x04 | 0x01 = 0x05; xmlUTF8 adds 0x08 for 0x0D, and xmlOFF sets no style bits.
	/// </summary>
	public const byte xmlON = (xmlXMLSCHEMA | xmlUNTYPED);
	public const byte xmlUTF8 = (xmlON | xmlXMLUTF8);
	public const byte xmlOFF = 0;

	// PropBag items
	//
	public const string szUNIQUE_KEY = "UNIQUE_KEY";
	public const string szPRIMARY_KEY = "PRIMARY_KEY";
	public const string szDEFAULT_ORDER = "DEFAULT_ORDER";
	public const string szCHANGEINDEX = "CHANGEINDEX";
	public const string szCHANGE_LOG = "CHANGE_LOG";
	public const string szSERVER_COL = "SERVER_COL";
	public const string szCONSTRAINTS = "CONSTRAINTS";

	public const string szDATASET_CONTEXT = "DATASET_CONTEXT";
	public const string szDATASET_DELTA = "DATASET_DELTA";
	public const string szREADONLY = "READONLY";
	public const string szSUBTYPE = "SUBTYPE";
	public const string szDECIMALS = "DECIMALS";
	public const string szWIDTH = "WIDTH";
	public const string szFIELDNAME = "FIELDNAME";
	public const string szLCID = "LCID";
	public const string szBDEDOMX = "BDEDOMAIN_X";
	public const string szBDERECX = "BDERECORD_X";
	public const string szBDEDEFX = "BDEDEFAULT_X";
	//
	public const string szAUTOINCVALUE = "AUTOINCVALUE";
	public const string szELEMENTS = "ELEMENTS";
	public const string szTABLE_NAME = "TABLE_NAME";
	public const string szMD_FIELDLINKS = "MD_FIELDLINKS";
	public const string szTYPENAME = "TYPENAME";
	public const string szUPDATEMODE = "UPDATEMODE";
	public const string szFIELDPROPS = "FIELDPROPS";
	public const string szPROVFLAGS = "PROVFLAGS";
	public const string szORIGIN = "ORIGIN";
	public const string szMD_SEMANTICS = "MD_SEMANTICS";
	public const string szSERVERCALC = "SERVER_CALC";
	public const string szBDEDOMCL = "BDEDOMAIN_CL";
	public const string szBDERECCL = "BDERECORD_CL";
	public const string szBDEDEFCL = "BDEDEFAULT_CL";
	//
	public const string szDISABLE_INSERTS = "DISABLE_INSERTS";
	public const string szDISABLE_DELETES = "DISABLE_DELETES";
	public const string szDISABLE_EDITS = "DISABLE_EDITS";
	public const string szNO_RESET_CALL = "NO_RESET_CALL";
	//
	public const string szMINVALUE = "MINVALUE";
	public const string szMAXVALUE = "MAXVALUE";

	public const string szstMEMO = "Text";
	public const string szstWideMEMO = "WideText";
	public const string szstBINARY = "Binary";
	public const string szstFMTMEMO = "Formatted";
	public const string szstOLEOBJ = "Ole";
	public const string szstGRAPHIC = "Graphics";
	public const string szstDBSOLEOBJ = "dBASEOle";
	public const string szstTYPEDBINARY = "TypedBinary";
	public const string szstMONEY = "Money";
	public const string szstAUTOINC = "Autoinc";
	public const string szstADTNESTEDTABLE = "ADTNestedTable";
	public const string szstFIXEDCHAR = "FixedChar";
	public const string szstREFNESTEDTABLE = "Reference";
	public const string szstGUID = "Guid";
	public const string szstACCOLEOBJ = "AccessOle";
	public const string szstHMEMO = "HMemo";
	public const string szstHBINARY = "HBinary";

	public const byte fldstReference = 70;

	//maps VCL field types to internal data types
	public static readonly byte[] FieldTypeMap = new byte[]{
		fldUNKNOWN, // ftUnknown
		fldZSTRING, // ftString
		fldINT16, // ftSmallint
		fldINT32, // ftInteger
		fldUINT16, // ftWord
		fldBOOL, // ftBoolean
		fldFLOAT, // ftFloat
		fldFLOAT, // ftCurrency
		fldBCD, // ftBCD
		fldDATE, // ftDate
		fldTIME, // ftTime
		fldTIMESTAMP, // ftDateTime
		fldBYTES, // ftBytes
		fldVARBYTES, // ftVarBytes
		fldINT32, // ftAutoInc
		fldBLOB, // ftBlob
		fldBLOB, // ftMemo
		fldBLOB, // ftGraphic
		fldBLOB, // ftFmtMemo
		fldBLOB, // ftParadoxOle
		fldBLOB, // ftDBaseOle
		fldBLOB, // ftTypedBinary
		fldCURSOR, // ftCursor
		fldZSTRING, // ftFixedChar
		fldZSTRING, // ftWideString
		fldINT64, // ftLargeint
		fldADT, // ftADT
		fldARRAY, // ftArray
		fldREF, // ftReference
		fldTABLE, // ftDataSet
		fldBLOB, // ftOraBlob
		fldBLOB, // ftOraClob
		fldUNKNOWN, // ftVariant
		fldUNKNOWN, // ftInterface
		fldUNKNOWN, // ftIDispatch
		fldZSTRING, // ftGuid
		fldDATETIME, // ftTimeStamp
		fldFMTBCD, // ftFMTBcd
		fldWIDESTRING, // ftFixedWideChar
		fldBLOB, // ftWideMemo
		fldDATETIME, // ftOraTimeStamp
		fldZSTRING // ftOraInterval
																   };

	//maps VCL field types to internal subtypes
	public static readonly ushort[] FldSubTypeMap = new ushort[]{
		0,//ftUnknown
		0,//ftString
		0,//ftSmallint
		0,//ftInteger
		0,//ftWord
		0,//ftBoolean
		0,//ftFloat
		fldstMONEY,//ftCurrency
		0,//ftBCD
		0,//ftDate
		0,//ftTime
		0,//ftDateTime
		0,//ftBytes
		0,//ftVarBytes
		fldstAUTOINC,//ftAutoInc
		fldstBINARY,//ftBlob
		fldstMEMO,//ftMemo
		fldstGRAPHIC,//ftGraphic
		fldstFMTMEMO,//ftFmtMemo
		fldstOLEOBJ,//ftParadoxOle
		fldstDBSOLEOBJ,//ftDBaseOle
		fldstTYPEDBINARY,//ftTypedBinary
		0,//ftCursor
		fldstFIXED,//ftFixedChar
		0,//ftWideString
		0,//ftLargeint
		0,//ftADT
		0,//ftArray
		0,//ftReference
		0,//ftDataSet
		fldstHBINARY,//ftOraBlob
		fldstHMEMO,//ftOraClob
		0,//ftVariant
		0,//ftInterface
		0,//ftIDispatch
		fldstGUID,//ftGuid
		0,//ftTimeStamp
		0,//ftFMTBcd
		fldstFIXED,//ftFixedWideChar
		fldstWIDEMEMO,//ftWideMemo
		fldstORATIMESTAMP,//ftOraTimeStamp
		fldstORAINTERVAL//ftOraInterval
											};

	//maps between internal data types and VCL metadata/user types
	public static readonly TFieldType[] DataTypeMap = new TFieldType[]{
		TFieldType.ftUnknown, // fldUNKNOWN
		TFieldType.ftString, // fldZSTRING
		TFieldType.ftDate, // fldDATE
		TFieldType.ftBlob, // fldBLOB
		TFieldType.ftBoolean, // fldBOOL
		TFieldType.ftSmallint,// fldINT16
		TFieldType.ftInteger, // fldINT32
		TFieldType.ftFloat, // fldFLOAT
		TFieldType.ftBCD, // fldBCD
		TFieldType.ftBytes, // fldBYTES
		TFieldType.ftTime, // fldTIME
		TFieldType.ftDateTime, // fldTIMESTAMP
		TFieldType.ftWord, // fldUINT16
		TFieldType.ftInteger, // fldUINT32
		TFieldType.ftUnknown, // fldFLOATIEEE
		TFieldType.ftVarBytes, // fldVARBYTES
		TFieldType.ftUnknown, // fldLOCKINFO
		TFieldType.ftUnknown, // fldCURSOR
		TFieldType.ftLargeint, // fldINT64
		TFieldType.ftLargeint, // fldUINT64
		TFieldType.ftADT, // fldADT
		TFieldType.ftArray, // fldARRAY
		TFieldType.ftReference, // fldREF
		TFieldType.ftDataSet, // fldTABLE
		TFieldType.ftTimeStamp, // fldDATETIME
		TFieldType.ftFMTBcd, // fldFMTBCD
		TFieldType.ftWideString // fldWIDESTRING
									   };

	//maps blob subtypes, starting at fldstMEMO, to VCL types
	public static readonly TFieldType[] BlobTypeMap = new TFieldType[]{
		TFieldType.ftMemo, // fldstMEMO 22
		TFieldType.ftBlob, // fldstBINARY 23
		TFieldType.ftFmtMemo, // fldstFMTMEMO 24
		TFieldType.ftParadoxOle, // fldstOLEOBJ 25
		TFieldType.ftGraphic, // fldstGRAPHIC 26

		TFieldType.ftDBaseOle, // fldstDBSOLEOBJ 27
		TFieldType.ftTypedBinary, // fldstTYPEDBINARY 28
		TFieldType.ftBlob, // fldstAUTOINC 29
		TFieldType.ftBlob, // fldstACCOLEOBJ 30
		TFieldType.ftBlob, // fldstFIXED 31

		TFieldType.ftWideMemo, // fldstWIDEMEMO 32
		TFieldType.ftOraClob, // fldstHMEMO 33
		TFieldType.ftOraBlob, // fldstHBINARY 34
		TFieldType.ftBlob, // 35
		TFieldType.ftBlob // fldstBFILE 36
																   };
	/// <summary>
	/// Only DBERR_NONE is zero; each ALC code below is ERRBASE_ALC plus a small ERRCODE_ number.
	/// </summary>
	public const byte DBERR_NONE = 0;
	public const ushort DBERR_BOF = 0x2201;
	public const ushort DBERR_EOF = 0x2202;
	public const ushort DBERR_NOSUCHINDEX = 0x270D;
	/// <summary>
	/// ERRBASE_ALC is ERRCAT_ALC shifted left by eight bits: 64 * 256 = 16384, or 0x4000.
	/// </summary>
	public const byte ERRCAT_ALC = 64;
	public const ushort ERRBASE_ALC = 16384;
	public const byte ERRCODE_DELTAISEMPTY = 1;
	public const byte ERRCODE_NOTHINGTOUNDO = 2;
	public const byte ERRCODE_NOMETADATA = 3;
	public const byte ERRCODE_CANNOTAPPEND = 4;
	public const byte ERRCODE_DATAPACKETMISMATCH = 5;
	public const byte ERRCODE_ABORTED = 6;
	public const byte ERRCODE_CANCELLED = 7;
	public const byte ERRCODE_NEWERVERSIONREQ = 8;
	public const byte ERRCODE_BLOBNOTFETCHED = 9;
	public const byte ERRCODE_DETAILSNOTFETCHED = 10;
	public const byte ERRCODE_NOMASTERRECORD = 11;
	public const byte ERRCODE_LINKFIELDSNOTUNIQUE = 12;
	public const byte ERRCODE_FLYAWAY_WRONGORDER = 13;
	public const byte ERRCODE_NOCASCADEDUPDATES = 14;
	/// <summary>
	/// Each DBERR_ value is 16384 plus its ERRCODE_: this one is 16385 (0x4001), and
	/// DBERR_NOCASCADEDUPDATES is 16398 (0x400E).
	/// </summary>
	public const ushort DBERR_DELTAISEMPTY = ERRBASE_ALC+ERRCODE_DELTAISEMPTY;
	public const ushort DBERR_NOTHINGTOUNDO = ERRBASE_ALC+ERRCODE_NOTHINGTOUNDO;
	public const ushort DBERR_NOMETADATA = ERRBASE_ALC+ERRCODE_NOMETADATA;
	public const ushort DBERR_CANNOTAPPEND = ERRBASE_ALC+ERRCODE_CANNOTAPPEND;
	public const ushort DBERR_DATAPACKETMISMATCH = ERRBASE_ALC+ERRCODE_DATAPACKETMISMATCH;
	public const ushort DBERR_ABORTED = ERRBASE_ALC+ERRCODE_ABORTED;
	public const ushort DBERR_CANCELLED = ERRBASE_ALC+ERRCODE_CANCELLED;
	public const ushort DBERR_NEWERVERSIONREQ = ERRBASE_ALC+ERRCODE_NEWERVERSIONREQ;
	public const ushort DBERR_BLOBNOTFETCHED = ERRBASE_ALC+ERRCODE_BLOBNOTFETCHED;
	public const ushort DBERR_DETAILSNOTFETCHED = ERRBASE_ALC+ERRCODE_DETAILSNOTFETCHED;
	public const ushort DBERR_NOMASTERRECORD = ERRBASE_ALC+ERRCODE_NOMASTERRECORD;
	public const ushort DBERR_LINKFIELDSNOTUNIQUE = ERRBASE_ALC+ERRCODE_LINKFIELDSNOTUNIQUE;
	public const ushort DBERR_FLYAWAY_WRONGORDER = ERRBASE_ALC+ERRCODE_FLYAWAY_WRONGORDER;
	public const ushort DBERR_NOCASCADEDUPDATES = ERRBASE_ALC+ERRCODE_NOCASCADEDUPDATES;
	/// <summary>
	/// These masks split a 32-bit value: bits 0-15 hold a size, bits 16-21 a type code, bits 22-26
	/// flag bits and bit 31 dsIncInDelta. For example (3 &lt;&lt; 16) | 100 = 0x00030064; ANDing
	/// with dsTypeBitsMask and shifting right by 16 gives 3, and ANDing with dsSizeBitsMask gives
	/// 100.
	/// </summary>
	public const byte dsSizeBitsLen = 16;
	public const ushort dsSizeBitsMask = 0xFFFF;
	/// <summary>
	/// 0x3F &lt;&lt; 16 = 0x003F0000, which has room for type codes 0 to 63.
	/// </summary>
	public const uint dsTypeBitsMask = 0x3Fu << dsSizeBitsLen;
	/// <summary>
	/// 1 &lt;&lt; 22 = 0x00400000; each of the next four flags doubles it, up to 16 &lt;&lt; 22 =
	/// 0x04000000, so none of them overlaps the type bits.
	/// </summary>
	public const uint dsVaryingFldType = 1u << (dsSizeBitsLen+6);
	public const uint dsArrayFldType = 2u << (dsSizeBitsLen+6);
	public const uint dsPseudoFldType = 4u << (dsSizeBitsLen+6);
	public const uint dsCompArrayFldType = 8u << (dsSizeBitsLen+6);
	public const uint dsEmbeddedFldType = 16u << (dsSizeBitsLen+6);
	public const uint dsIncInDelta = 1u << 31;
	//
	public const ushort dskeyCASEINSENSITIVE = 0x4000;
	public const ushort dskeyDESCENDING = 0x8000;
	/// <summary>
	/// Same bit 31 (0x80000000) as dsIncInDelta.
	/// </summary>
	public const uint dsDELAYEDBIT = 1u << 31;
	//**********************//
	// TFLDDesc field types //
	//**********************//
	public const byte dsfldUNKNOWN = 0;
	public const byte dsfldINT = 1;
	public const byte dsfldUINT = 2;
	public const byte dsfldBOOL = 3;
	public const byte dsfldFLOATIEEE = 4;
	public const byte dsfldBCD = 5;
	public const byte dsfldDATE = 6;
	public const byte dsfldTIME = 7;
	public const byte dsfldTIMESTAMP = 8;
	public const byte dsfldZSTRING = 9;
	public const byte dsfldUNICODE = 10;
	public const byte dsfldBYTES = 11;
	public const byte dsfldADT = 12;
	public const byte dsfldARRAY = 13;
	public const byte dsfldEMBEDDEDTBL = 14;
	public const byte dsfldREF = 15;
	public const byte dsfldDATETIME = 17;
	public const byte dsfldFMTBCD = 18;
	//
	public const byte PACKETVERSION_1 = 1;
	public const byte PACKETVERSION_2 = 2;
	public const byte PACKETVERSION_3 = 3;

	//property list delta bit values
	public const byte dsCASCADEDELETES = 1;
	public const byte dsCASCADEUPDATES = 2;

	/// <summary>
	/// The fld codes 0 to 26 are the indexes into DataTypeMap, whose entries are listed in this
	/// same order; FieldTypeMap yields these values.
	/// </summary>
	public const byte fldUNKNOWN = 0;
	public const byte fldZSTRING = 1;
	public const byte fldDATE = 2;
	public const byte fldBLOB = 3;
	public const byte fldBOOL = 4;
	public const byte fldINT16 = 5;
	public const byte fldINT32 = 6;
	public const byte fldFLOAT = 7;
	public const byte fldBCD = 8;
	public const byte fldBYTES = 9;
	public const byte fldTIME = 10;
	public const byte fldTIMESTAMP = 11;
	public const byte fldUINT16 = 12;
	public const byte fldUINT32 = 13;
	public const byte fldFLOATIEEE = 14;
	public const byte fldVARBYTES = 15;
	public const byte fldLOCKINFO = 16;
	public const byte fldCURSOR = 17;
	public const byte fldINT64 = 18;
	public const byte fldUINT64 = 19;
	public const byte fldADT = 20;
	public const byte fldARRAY = 21;
	public const byte fldREF = 22;
	public const byte fldTABLE = 23;
	public const byte fldDATETIME = 24;
	public const byte fldFMTBCD = 25;
	public const byte fldWIDESTRING = 26;
	/// <summary>
	/// Count of the fld codes 0 to 26, which equals DataTypeMap's 27 entries.
	/// </summary>
	public const byte MAXLOGFLDTYPES = 27;

	/// <summary>
	/// Lies outside the 0 to 26 range, so it is not a valid DataTypeMap index.
	/// </summary>
	public const ushort fldUNICODE = 4103;//0x1007

	/// <summary>
	/// 21 is below BlobTypeMap's first subtype, so fldstMONEY has no entry there.
	/// </summary>
	public const byte fldstMONEY = 21;
	/// <summary>
	/// BlobTypeMap is indexed by a blob subtype minus this value: fldstWIDEMEMO 32 gives index 10,
	/// ftWideMemo, and the map's 15 entries cover subtypes 22 to 36.
	/// </summary>
	public const byte fldstMEMO = 22;
	public const byte fldstBINARY = 23;
	public const byte fldstFMTMEMO = 24;
	public const byte fldstOLEOBJ = 25;
	public const byte fldstGRAPHIC = 26;
	public const byte fldstDBSOLEOBJ = 27;
	public const byte fldstTYPEDBINARY = 28;
	public const byte fldstACCOLEOBJ = 30;
	public const byte fldstWIDEMEMO = 32;
	public const byte fldstHMEMO = 33;
	public const byte fldstHBINARY = 34;
	public const byte fldstBFILE = 36;
	public const byte fldstPASSWORD = 1;

	public const byte fldstFIXED = 31;

	/// <summary>
	/// fldstGUID, fldstORATIMESTAMP and fldstORAINTERVAL (38 to 40) lie past BlobTypeMap's last
	/// subtype, 36.
	/// </summary>
	public const byte fldstGUID = 38;
	public const byte fldstORAINTERVAL = 40;

	public const byte fldstAUTOINC = 29;
	public const byte fldstORATIMESTAMP = 39;

	/// <summary>
	/// With PreserveSig = false the runtime turns a failing HRESULT into an exception and returns
	/// the out interface pointer as the result; LPStruct passes each Guid by pointer.
	/// </summary>
	[DllImport("midas.dll", EntryPoint = "DllGetClassObject", PreserveSig = false)]
	internal static extern IClassFactory _DllGetClassObject([MarshalAs(UnmanagedType.LPStruct)] Guid CLSID, [MarshalAs(UnmanagedType.LPStruct)] Guid IID);

	/// <summary>
	/// Calls midas.dll's COM self-registration export and returns its status as an int.
	/// </summary>
	[DllImport("midas.dll", EntryPoint = "DllRegisterServer")]
	[return: HRESULT]
	internal static extern int Midas_DllRegisterServer();

	/// <summary>
	/// The static array initializers above have already run when this body starts; the dependent
	/// units' class constructors then run in the order listed, before Finalization is registered
	/// and ThreadLock is created.
	/// </summary>
	static DSIntf() {
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBCommon).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MidConst).TypeHandle);
		// Hands Finalization as a _FinalizeHandler delegate to Elrevia.Delphi.Units.System.
		Elrevia.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));

		CreateThreadLock();

	}

	/// <summary>
	/// Requires an STA thread through SysUtils.CheckThreadingModel, then calls
	/// CheckDbClient(CLSID), gets the class's IClassFactory from the DllGetClassObject delegate,
	/// and creates an instance that exposes IID and comes back in Obj.
	/// </summary>
	public static void CreateDbClientObject([In] Guid CLSID, [In] Guid IID, out object Obj)
	{
		SysUtils.CheckThreadingModel(ApartmentState.STA);
		CheckDbClient(CLSID);
		// The delegate must be non-null when this line runs; RegisterMidasLib assigns it.
		IClassFactory CF = DllGetClassObject(CLSID, new Guid(CLSID_IClassFactory));
		// Passing null as the outer object means the new instance is not aggregated.
		CF.CreateInstance(null, IID, out Obj);
	}

	/// <summary>
	/// Destroys the safe array and zeroes the caller's pointer, so a second call sees IntPtr.Zero
	/// and does nothing.
	/// </summary>
	public static void FreeDataPacket(ref IntPtr DataPacket)
	{
		if (DataPacket != IntPtr.Zero) {
			// The HRESULT from SafeArrayDestroy goes through WinUtils.SafeArrayCheck before the
			// pointer is cleared.
			WinUtils.SafeArrayCheck(ActiveX.SafeArrayDestroy(DataPacket));
			DataPacket = IntPtr.Zero;
		}
	}


	/// <summary>
	/// A Null V gives IntPtr.Zero; otherwise V must be a byte array whose upper bound exceeds 20,
	/// and its bytes are copied into a newly created one-dimensional byte safe array that the
	/// caller can release with FreeDataPacket.
	/// </summary>
	public static IntPtr VarToDataPacket([In][OleVariant] object V)
	{
		IntPtr Result = IntPtr.Zero;
		IntPtr SrcAddr;
		int[] Bounds;

		if (!Variants.VarIsNull(V))
		{
			// Rejects arrays that are not byte arrays, and short ones: a 21-byte array with bounds
			// 0 to 20 fails and a 22-byte one passes. 17 is varByte.
			if (!Variants.VarArrayElementsIsType(V, 17/*varByte*/)|| Variants.VarArrayHighBound(V, 1)<=20)
			{
				Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(MidConst),"Elrevia.Vcl.MidConst:SInvalidDataPacket"), null);
			}

			// The byte count comes from this as-cast, so a V that is not a byte[] gives a length
			// of 0.
			byte[] Bytes = V as byte[];
			Bounds = new int[1];
			Bounds[0] = Bytes != null ? Bytes.Length : 0;
			Result = ActiveX.SafeArrayCreate(17/*varByte*/, 1, Bounds);
			// Accessing the array locks it and yields its data pointer; the finally block unlocks
			// it even when the copy throws.
			WinUtils.SafeArrayCheck(ActiveX.SafeArrayAccessData(Result, out SrcAddr));
			try {
				Marshal.Copy(Bytes, 0, SrcAddr, Bytes!=null?Bytes.Length:0);
			} finally {
				WinUtils.SafeArrayCheck(ActiveX.SafeArrayUnaccessData(Result));
			}
		}
		return Result;
	}    // VarToDataPacket


	/// <summary>
	/// An empty V returns the TVarArrayData as constructed; otherwise VType records V's variant
	/// type and VArray holds a new safe array from VarToDataPacket. A Null V is not empty, so it
	/// gets its VType together with an IntPtr.Zero VArray.
	/// </summary>
	public static TVarArrayData VarToVarArrayData([In][OleVariant] object V)
	{
		TVarArrayData Result = new TVarArrayData();

		if (!Variants.VarIsEmpty(V)) {
			Result.VType = (ushort)Variants.VarType(V);
			Result.VArray = VarToDataPacket(V);
		}
		return Result;
	}    // VarToVarArrayData


	/// <summary>
	/// Returns V.VArray itself, not a copy, so whoever owns V still owns the result. VType 1
	/// (varNull) or 0 (varEmpty) gives IntPtr.Zero; any other VType must carry the 8192 varArray
	/// bit and hold more than 20 elements, e.g. VType 8209 (8192 | 17) with 100 elements passes.
	/// </summary>
	public static IntPtr VarArrayDataToDataPacket([In] TVarArrayData V)
	{
		IntPtr Result = IntPtr.Zero;
		if ((V.VType == 1/*varNull*/) || (V.VType == 0/*varEmpty*/)) Result = IntPtr.Zero;
		else if (((V.VType&8192/*varArray*/)!=8192)|| (DataPacketSize(V.VArray)<=20))
		{
			// DataPacketSize counts elements, so the smallest packet accepted here has 21, while
			// VarToDataPacket tests the upper bound instead.
			Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(MidConst),"Elrevia.Vcl.MidConst:SInvalidDataPacket"), null);
		}
		else Result = V.VArray;
		return Result;
	}    // VarArrayDataToDataPacket


	/// <summary>
	/// Reads the upper bound of dimension 1 and adds one, e.g. a bound of 99 gives 100; this is the
	/// element count when the lower bound is 0.
	/// </summary>
	public static int DataPacketSize([In] IntPtr DataPacket)
	{
		int Result;

		WinUtils.SafeArrayCheck(ActiveX.SafeArrayGetUBound(DataPacket, 1, out Result));
		Result++;
		return Result;
	}    // DataPacketSize


	/// <summary>
	/// IntPtr.Zero sets V to Variants.Null(); otherwise V becomes a new byte[] copy of the packet,
	/// and the safe array itself is left untouched and still belongs to the caller.
	/// </summary>
	public static void DataPacketToVariant([In] IntPtr DataPacket, [OleVariant] ref object V)
	{
		int Size;
		IntPtr SrcAddr = default(IntPtr);
		byte[] DstAddr = null;

		if (DataPacket != IntPtr.Zero) {
			Size = DataPacketSize(DataPacket);
			WinUtils.SafeArrayCheck(ActiveX.SafeArrayAccessData(DataPacket, out SrcAddr));
			try
			{
				// A negative size is clamped to an empty array.
				DstAddr = new byte[Size < 0 ? 0 : Size];
				Marshal.Copy(SrcAddr, DstAddr, 0, Size);
			}
			finally {
				WinUtils.SafeArrayCheck(ActiveX.SafeArrayUnaccessData(DataPacket));
			}
			V = DstAddr;
		}
		else {
			V = Variants.Null();
		}
	}    // DataPacketToVariant


	/// <summary>
	/// Only a byte-array variant is converted, through StringOf; anything else yields the empty
	/// string.
	/// </summary>
	public static string VariantArrayToString([In][OleVariant] object V)
	{
		string Result = "";

		if (Variants.VarArrayElementsIsType(V, 17/*varByte*/))
			Result = Elrevia.Delphi.Units.System.StringOf(V as byte[]);
		return Result;
	}    // VariantArrayToString


	[return: OleVariant]
	public static object StringToVariantArray([In] string S)
	{
		object Result = Variants.Null();
		if ((S != null ? S.Length : 0)>0) Result = Elrevia.Delphi.Units.System.BytesOf(S);
		return Result;
	}    // StringToVariantArray


	/// <summary>
	/// Installs GetClassProc as the function that CreateDbClientObject calls and sets
	/// DbClientChecked, which starts false.
	/// </summary>
	static public void RegisterMidasLib(TDllGetClassObject GetClassProc)
	{
		DllGetClassObject = GetClassProc;
		DbClientChecked = true;
	}

	/// <summary>
	/// The static constructor registers this method as the finalize handler.
	/// </summary>
	public static void Finalization()
	{
		// Works on a local copy and writes it back, so ThreadLock ends up holding whatever
		// FreeAndNil leaves in the local.
		object ltemp = ThreadLock;
		SysUtils.FreeAndNil(ref ltemp);
		ThreadLock = ltemp;
	}

	/// <summary>
	/// Replaces ThreadLock with a new object; the static constructor calls it once.
	/// </summary>
	public static void CreateThreadLock()
	{
		ThreadLock = new object();
	}

	/// <summary>
	/// Declares one private static field of each listed interop type and delegate type.
	/// </summary>
	private static class CachedTypes {
		private static DBSearchCond DBSearchCond;
		private static IntPtr TDataPacket;
		private static IntPtr hDSFilter;
		private static GROUPSTATE GROUPSTATE;
		private static AGGSTATE AGGSTATE;
		private static AGGVALUE AGGVALUE;
		private static DSBOOKMRK DSBOOKMRK;
		private static int[] DSKEY;
		private static int[] DSKEYBOOL;
		private static DSProp DSProp;
		private static CURProp CURProp;
		private static DSProps DSProps;
		private static DSFLDDesc DSFLDDesc;
		private static DSIDXDesc DSIDXDesc;
		private static pfCHANGECallBack pfCHANGECallBack;
		private static pfDSFilter pfDSFilter;
		private static pfDSCalcField pfDSCalcField;
		private static pfDSReconcile pfDSReconcile;
		private static pfDSReconcile_MD pfDSReconcile_MD;
		private static pfFLDComp pfFLDComp;
		private static TPcktAttrArea TPcktAttrArea;
		private static TPcktFldStatus TPcktFldStatus;
		private static TDSDataPacketFldDesc TDSDataPacketFldDesc;
		private static IDSBase IDSBase;
		private static IDSCursor IDSCursor;
		private static IDSWriter IDSWriter;
		private static TVarArrayData TVarArrayData;
		private static TDllGetClassObject TDllGetClassObject;
	}

}

}
