/*
 * Flag enums that store sets of TDataSetState and TFieldType values as bit masks, one bit per
 * member. Each enum fixes which element ordinal its bit 0 stands for, and its underlying type is
 * just wide enough for the members it includes.
 */
#pragma warning disable 109
using System;
using Elrevia.Delphi;
namespace Elrevia.Vcl
{
	[Serializable]
	[TSetElementType(typeof(TDataSetState)), Flags]
	public enum ExtendedDataSetStateFlags : ushort
	{
		dsInactive = 1,
		dsBrowse = 2,
		dsEdit = 4,
		dsInsert = 8,
		dsSetKey = 0x10,
		dsCalcFields = 0x20,
		dsFilter = 0x40,
		dsNewValue = 0x80,
		dsOldValue = 0x100,
		dsCurValue = 0x200,
		dsBlockRead = 0x400,
		dsInternalCalc = 0x800,
		dsOpening = 0x1000
	}
	[Serializable]
	[TSetElementType(typeof(TFieldType)), Flags]
	public enum ObjectFieldTypeFlags : byte
	{
		ftWideString = 1,
		ftLargeint = 2,
		ftADT = 4,
		ftArray = 8,
		ftReference = 0x10,
		ftDataSet = 0x20,
		ftOraBlob = 0x40,
		ftOraClob = 0x80
	}
	[Serializable]
	[TSetElementType(typeof(TFieldType)), Flags]
	public enum FieldTypeFlags : ulong
	{
		ftUnknown = 1ul,
		ftString = 2uL,
		ftSmallint = 4uL,
		ftInteger = 8uL,
		ftWord = 16uL,
		ftBoolean = 32uL,
		ftFloat = 64uL,
		ftCurrency = 128uL,
		ftBCD = 256uL,
		ftDate = 512uL,
		ftTime = 1024uL,
		ftDateTime = 2048uL,
		ftBytes = 4096uL,
		ftVarBytes = 8192uL,
		ftAutoInc = 16384uL,
		ftBlob = 32768uL,
		ftMemo = 65536uL,
		ftGraphic = 131072uL,
		ftFmtMemo = 262144uL,
		ftParadoxOle = 524288uL,
		ftDBaseOle = 1048576uL,
		ftTypedBinary = 2097152uL,
		ftCursor = 4194304uL,
		ftFixedChar = 8388608uL,
		ftWideString = 16777216uL,
		ftLargeint = 33554432uL,
		ftADT = 67108864uL,
		ftArray = 134217728uL,
		ftReference = 268435456uL,
		ftDataSet = 536870912uL,
		ftOraBlob = 1073741824uL,
		ftOraClob = 2147483648uL,
		ftVariant = 4294967296uL,
		ftInterface = 8589934592uL,
		ftIDispatch = 17179869184uL,
		ftGuid = 34359738368uL,
		ftTimeStamp = 68719476736uL,
		ftFMTBcd = 137438953472uL,
		ftFixedWideChar = 274877906944uL,
		ftWideMemo = 549755813888uL,
		ftOraTimeStamp = 1099511627776uL,
		ftOraInterval = 2199023255552uL
	}
	[Serializable]
	[TSetElementType(typeof(TFieldType)), Flags]
	public enum FieldTypeFlagsLong : ulong
	{
		ftBCD = 1ul,
		ftDate = 2uL,
		ftTime = 4uL,
		ftDateTime = 8uL,
		ftBytes = 16uL,
		ftVarBytes = 32uL,
		ftAutoInc = 64uL,
		ftBlob = 128uL,
		ftMemo = 256uL,
		ftGraphic = 512uL,
		ftFmtMemo = 1024uL,
		ftParadoxOle = 2048uL,
		ftDBaseOle = 4096uL,
		ftTypedBinary = 8192uL,
		ftCursor = 16384uL,
		ftFixedChar = 32768uL,
		ftWideString = 65536uL,
		ftLargeint = 131072uL,
		ftADT = 262144uL,
		ftArray = 524288uL,
		ftReference = 1048576uL,
		ftDataSet = 2097152uL,
		ftOraBlob = 4194304uL,
		ftOraClob = 8388608uL,
		ftVariant = 16777216uL,
		ftInterface = 33554432uL,
		ftIDispatch = 67108864uL,
		ftGuid = 134217728uL,
		ftTimeStamp = 268435456uL,
		ftFMTBcd = 536870912uL,
		ftFixedWideChar = 1073741824uL,
		ftWideMemo = 2147483648uL,
		ftOraTimeStamp = 4294967296uL,
		ftOraInterval = 8589934592uL
	}
}
