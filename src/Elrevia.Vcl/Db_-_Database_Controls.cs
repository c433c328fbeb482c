/*
 * Enumerations stored as uint, plus one login event delegate. The enum values are implicit
 * ordinals counted from zero in declared order.
 */
#pragma warning disable 109
using System;
using Elrevia.Delphi;
namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.DBCommonTypes")]
	public enum CBRType : uint
	{
		cbrUSEDEF,
		cbrCONTINUE,
		cbrABORT,
		cbrCHKINPUT,
		cbrYES,
		cbrNO,
		cbrPARTIALASSIST,
		cbrSKIP,
		cbrRETRY
	}
	/// <summary>
	/// The cbRESERVED members hold their places, so cbINPUTREQ stays 3 and cbTABLECHANGED stays 18;
	/// dropping cbRESERVED1 would shift every later value down by one. cbNBROFCBS comes last at 30,
	/// equal to the number of members before it.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBCommonTypes")]
	public enum CBType : uint
	{
		cbGENERAL,
		cbRESERVED1,
		cbRESERVED2,
		cbINPUTREQ,
		cbRESERVED4,
		cbRESERVED5,
		cbBATCHRESULT,
		cbRESERVED7,
		cbRESTRUCTURE,
		cbRESERVED9,
		cbRESERVED10,
		cbRESERVED11,
		cbRESERVED12,
		cbRESERVED13,
		cbRESERVED14,
		cbRESERVED15,
		cbRESERVED16,
		cbRESERVED17,
		cbTABLECHANGED,
		cbRESERVED19,
		cbCANCELQRY,
		cbSERVERCALL,
		cbRESERVED22,
		cbGENPROGRESS,
		cbDBASELOGIN,
		cbDELAYEDUPD,
		cbFIELDRECALC,
		cbTRACE,
		cbDBLOGIN,
		cbDETACHNOTIFY,
		cbNBROFCBS
	}
	[TUnitName("Elrevia.Vcl.DBCommonTypes")]
	public enum FLDRights : uint
	{
		fldrREADWRITE,
		fldrREADONLY,
		fldrNONE,
		fldrUNKNOWN
	}
	[TUnitName("Elrevia.Vcl.DBCommonTypes")]
	public enum FLDVchk : uint
	{
		fldvNOCHECKS,
		fldvHASCHECKS,
		fldvUNKNOWN
	}
	[TUnitName("Elrevia.Vcl.DBCommonTypes")]
	public enum TKeyIndex : uint
	{
		kiLookup,
		kiRangeStart,
		kiRangeEnd,
		kiCurRangeStart,
		kiCurRangeEnd,
		kiSave
	}
	/// <summary>
	/// Username and Password are passed by value, so unlike DatabaseLoginHandler the handler cannot
	/// return changed credentials to the caller.
	/// </summary>
	[Serializable]
	[TUnitName("Elrevia.Vcl.DBCommonTypes")]
	public delegate void TLoginEvent(object Sender, string Username, string Password);
}
