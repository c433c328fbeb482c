/*
 * Declares the managed interop surface for a native client-dataset engine and the data-provider
 * layer built on it: property and grouping enums, three IUnknown COM interfaces, the
 * application-server interface in dispatch and dual forms, event delegates, and option enums with
 * matching flag sets. IDSBase holds a dataset's fields, records and change log, and an IDSCursor
 * is bound to one through InitCursor to navigate, read and edit records in caller-supplied
 * buffers. IDSWriter assembles data packets column by column. The three IUnknown interfaces use
 * PreserveSig throughout, so native failures come back as return codes rather than exceptions, and
 * pointer arguments refer to memory the caller allocates and frees.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

//  ******************************************
//  Types exported from unit Elrevia.Vcl.DSIntf
//  ******************************************
namespace Elrevia.Vcl
{
  #region Enums

  /// <summary>
  /// Members take consecutive values from 0 in declaration order, and that number is what
  /// IDSBase.GetProp and SetProp pass to native code (dspropREADONLY is 1, dspropISDELTA is 7), so
  /// inserting or reordering members changes which property is addressed; new ones belong only at
  /// the end.
  /// </summary>
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public enum DSProp : uint
  {
    dspropLOGCHANGES,
    dspropREADONLY,
    dspropNOOFCHANGES,
    dspropCONSTRAINTS_DISABLED,
    dspropDSISPARTIAL,
    dspropRECORDSINDS,
    dspropAUTOINC_DISABLED,
    dspropISDELTA,
    dspropDONTINCLMETADATA,
    dspropINCLBLOBSINDELTA,
    dspropGETSAVEPOINT,
    dspropCOMPRESSARRAYS,
    dspropMD_SEMANTICS,
    dspropFIELD_FULLNAME,
    dspropFIELDID_FORNAME,
    dspropFIELDID_FORPARENT,
    dspropCHANGEINDEX_VIEW,
    dspropGETUNIQUEINDEX,
    dspropREMOTE_UPDATEMODE,
    dspropXML_STREAMMODE,
    dspropDISABLEDELETES,
    dspropDISABLEINSERTS,
    dspropDISABLEEDITS,
    dspropDISABLESTRINGTRIM,
    dspropDATAHASCHANGED
	}

  /// <summary>
  /// Written by IDSCursor.GetSubGroupState; the four states are the ordinals 0 to 3 in declaration
  /// order, so grSTATEFIRSTLAST is 3.
  /// </summary>
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public enum GROUPSTATE : uint
  {
    grSTATEMIDDLE,
    grSTATEFIRST,
    grSTATELAST,
    grSTATEFIRSTLAST
	}

  #endregion

  #region Interfaces

  /// <summary>
  /// COM interop binds these methods by vtable slot in declaration order after the three IUnknown
  /// slots, not by name, so members must not be reordered, removed or inserted in the middle.
  /// </summary>
  [ComImport]
  [Guid("9E8D2FA2-591C-11D0-BF52-0020AF32BD64")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public interface IDSBase
  {
    /// <summary>
    /// With PreserveSig the UInt16 result is the engine's status code and is not turned into an
    /// exception, so callers must check it after each call.
    /// </summary>
    [PreserveSig]
    UInt16 Create(UInt32 iFields, IntPtr pFldDes, String pszName);

    [PreserveSig]
    UInt16 AddField(IntPtr pFldDes);

    [PreserveSig]
    UInt16 AppendData(IntPtr Packet, LongBool bEof);

    /// <summary>
    /// The four outputs are ref rather than out, so C# requires each to be assigned before the call
    /// even though native code overwrites them.
    /// </summary>
    [PreserveSig]
    UInt16 GetOptParameter(UInt32 iNo, UInt32 iFldNo, ref IntPtr ppName, ref UInt32 piType, ref UInt32 piLen, ref IntPtr ppValue);

    [PreserveSig]
    UInt16 AddOptParameter(UInt32 iFldNo, IntPtr pszAttr, UInt32 iType, UInt32 iLen, IntPtr pValue);

    [PreserveSig]
    UInt16 GetProps(ref DSProps Prop);

    [PreserveSig]
    UInt16 GetFieldDescs(IntPtr Fields);

    [PreserveSig]
    UInt16 GetIndexDescs(IntPtr p1);

    /// <summary>
    /// On success the out parameter receives a separate IDSBase for the change log, which is
    /// released independently of this instance.
    /// </summary>
    [PreserveSig]
    UInt16 GetDelta(
                    out IDSBase DsDelta
										);

    [PreserveSig]
    UInt16 StreamDS(out IntPtr Packet);

    [PreserveSig]
    UInt16 AcceptChanges();

    [PreserveSig]
    UInt16 PutBlank(IntPtr pRecBuf, UInt32 iRecNo, UInt32 iFldNo, UInt32 iBlankValue);

    [PreserveSig]
    UInt16 CreateIndex(ref DSIDXDesc IdxDesc);

    [PreserveSig]
    UInt16 RemoveIndex(IntPtr pszName);

    [PreserveSig]
    UInt16 GetErrorString(UInt16 iErrCode, IntPtr pString);

    [PreserveSig]
    Int32 FldCmp(UInt32 iFldType, IntPtr pFld1, IntPtr pFld2, UInt32 iUnits1, UInt32 iUnits2);

    [PreserveSig]
    UInt16 GetProp(DSProp eProp, IntPtr piPropValue);

    [PreserveSig]
    UInt16 SetProp(DSProp eProp, UInt32 iPropValue);

    /// <summary>
    /// The delegate is marshaled as a raw function pointer, so the caller must keep the delegate
    /// object referenced for as long as native code can call it, or the garbage collector may
    /// reclaim it.
    /// </summary>
    [PreserveSig]
    UInt16 SetFieldCalculation(UInt32 iClientData,
        [MarshalAs(UnmanagedType.FunctionPtr)]
            pfDSCalcField pfCalc);

    /// <summary>
    /// Uses the same function-pointer marshaling as SetFieldCalculation, so the pfDSReconcile
    /// delegate must stay reachable while reconciliation runs.
    /// </summary>
    [PreserveSig]
    UInt16 Reconcile(IntPtr DeltaPacket, IntPtr ErrorPacket, UInt32 iClientData,
        [MarshalAs(UnmanagedType.FunctionPtr)]
            pfDSReconcile pfReconcile);

    /// <summary>
    /// The three reserved methods hold their vtable positions so that every later method keeps its
    /// slot; deleting them would shift Refresh and all methods after it.
    /// </summary>
    [PreserveSig]
    UInt16 Reserved1(IntPtr Input);

    [PreserveSig]
    UInt16 Reserved2(IntPtr Input);

    [PreserveSig]
    UInt16 Reserved3(IntPtr Input);

    [PreserveSig]
    UInt16 Refresh(IntPtr NewPacket, UInt32 iClientData,
        [MarshalAs(UnmanagedType.FunctionPtr)]
            pfDSReconcile pfReconcile);

    [PreserveSig]
    UInt16 Reset();

    [PreserveSig]
    UInt16 RollBack([SAVEPOINT] Int32 iSavePoint);

    [PreserveSig]
    UInt16 GetEmbeddedDS(UInt32 iFieldID,
                    out IDSBase DsDet
                    );

    [PreserveSig]
    UInt16 MakeEmbedded(
                    IDSBase DsDet, 
										UInt32 iFieldsLink, IntPtr piFieldsM, IntPtr piFieldsD, 
                    String pMasterFieldName, String pDetailFieldName);

    [PreserveSig]
    UInt16 RefreshRecords(IntPtr NewDataPacket, UInt32 iRecNo, UInt32 iClientData,
        [MarshalAs(UnmanagedType.FunctionPtr)]
            pfDSReconcile pfReconcile);

    [PreserveSig]
    UInt16 ReleaseBlobs(UInt32 iBlobId);

    /// <summary>
    /// DataSet is passed by ref, so the caller's variable must be assigned before the call (null is
    /// allowed) and receives the clone afterwards.
    /// </summary>
    [PreserveSig]
    UInt16 Clone(UInt32 iPType, LongBool bRecurse, LongBool bCloneOptParams, 
                    ref IDSBase DataSet
                    );

    [PreserveSig]
    UInt16 Reconcile_MD(
                    IDSBase pDsRec, IntPtr pDeltaPacket, IntPtr pErrorPacket, UInt32 iClientData,
                    [MarshalAs(UnmanagedType.FunctionPtr)]
                        pfDSReconcile_MD pfReconcile_MD);

    [PreserveSig]
    UInt16 DropOptParameter(UInt32 iFldNo, IntPtr pName);

	}

  /// <summary>
  /// A cursor is attached to a dataset through InitCursor or copied from another cursor with
  /// CloneCursor; like IDSBase, slot order follows declaration order after IUnknown.
  /// </summary>
  [ComImport]
  [Guid("9E8D2FA4-591C-11D0-BF52-0020AF32BD64")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public interface IDSCursor
  {
    [PreserveSig]
    UInt16 InitCursor(
                    IDSBase DataSet
                    );

    [PreserveSig]
    UInt16 CloneCursor(
                    IDSCursor Cursor
                    );

    [PreserveSig]
    UInt16 GetCursorProps(ref DSProps p1);

    [PreserveSig]
    UInt16 GetIndexDescs(
                    LongBool bCurrentOnly, ref DSIDXDesc IdxDesc);

    [PreserveSig]
    UInt16 GetFieldDescs(IntPtr p1);

    [PreserveSig]
    UInt16 GetCurrentRecord(IntPtr pRecBuf);

    /// <summary>
    /// piRecs is both input and output: it carries the number of records pRecBuf can hold in, and
    /// the number actually copied out.
    /// </summary>
    [PreserveSig]
    UInt16 GetRecordBlock(ref UInt32 piRecs, IntPtr pRecBuf);

    [PreserveSig]
    UInt16 GetCurrentBookMark(IntPtr pBookMark);

    [PreserveSig]
    UInt16 GetSequenceNumber(ref UInt32 iSeq);

    [PreserveSig]
    UInt16 GetRecordAttribute(
           [DSAttr]
           ref Byte Attr);

    /// <summary>
    /// The count is a signed Int32, unlike the unsigned sequence and record numbers returned by
    /// GetSequenceNumber and GetRecordNumber.
    /// </summary>
    [PreserveSig]
    UInt16 GetRecordCount(ref Int32 iRecs);

    [PreserveSig]
    UInt16 MoveToBOF();

    [PreserveSig]
    UInt16 MoveToEOF();

    [PreserveSig]
    UInt16 MoveRelative(Int32 i);

    [PreserveSig]
    UInt16 MoveToSeqNo(UInt32 i);

    [PreserveSig]
    UInt16 MoveToBookMark(IntPtr pBookMark);

    [PreserveSig]
    UInt16 MoveToKey(DBSearchCond SearchCond, UInt32 iFields, UInt32 iPartLen, IntPtr pRecBuf);

    [PreserveSig]
    UInt16 CompareBookMarks(IntPtr pBookMark1, IntPtr pBookMark2, ref Int32 iCmp);

    [PreserveSig]
    UInt16 ExtractKey(IntPtr pRecBuf, IntPtr pKeyBuf);

    [PreserveSig]
    UInt16 GetRecordForKey(UInt32 iFields, UInt32 iPartLen, IntPtr pKey, IntPtr pRecBuf);

    /// <summary>
    /// The blank flag is a plain Int32 here, while GetAggregateValue reports blankness as a
    /// LongBool.
    /// </summary>
    [PreserveSig]
    UInt16 GetField(IntPtr pRecBuf, UInt32 iFieldNo, IntPtr pFldBuf, ref Int32 bBlank);

    [PreserveSig]
    UInt16 PutField(IntPtr pRecBuf, UInt32 iFieldNo, IntPtr pFldBuf);

    [PreserveSig]
    UInt16 GetBlobLen(IntPtr pRecBuf, UInt32 iFieldNo, ref UInt32 iLength);

    [PreserveSig]
    UInt16 GetBlob(IntPtr pRecBuf, UInt32 iFieldNo, UInt32 iOffSet, IntPtr pBuf, ref UInt32 iLength);

    [PreserveSig]
    UInt16 PutBlob(IntPtr pRecBuf, UInt32 iFieldNo, UInt32 iOffSet, IntPtr pBuf, UInt32 iLength);

    [PreserveSig]
    UInt16 InitRecord(IntPtr pRecBuf);

    [PreserveSig]
    UInt16 DeleteRecord();

    [PreserveSig]
    UInt16 ModifyRecord(IntPtr pRecBuf);

    [PreserveSig]
    UInt16 InsertRecord(IntPtr pRecBuf);

    [PreserveSig]
    UInt16 UndoLastChange(
                    LongBool bFollowChange
                    );

    /// <summary>
    /// The filter handle comes back through hFilter and is the value later passed to DropFilter;
    /// AddFilterCallBack returns its handle the same way.
    /// </summary>
    [PreserveSig]
    UInt16 AddFilter(IntPtr pcanExpr, UInt32 iLen, ref IntPtr hFilter);

    [PreserveSig]
    UInt16 DropFilter(IntPtr hFilter);

    [PreserveSig]
    UInt16 SetRange(UInt32 iFields, IntPtr pKey1, LongBool bKey1Incl, IntPtr pKey2,
            LongBool bKey2Incl
			);

    [PreserveSig]
    UInt16 DropRange();

    [PreserveSig]
    UInt16 SortOnFields(UInt32 iFields, IntPtr piFields, IntPtr pDescending, IntPtr pCaseInsensitive);

    [PreserveSig]
    UInt16 UseIndexOrder(IntPtr pszName);

    /// <summary>
    /// The callback is stored by native code beyond this call, so the delegate must stay reachable
    /// until it is replaced or the cursor is released.
    /// </summary>
    [PreserveSig]
    UInt16 SetNotifyCallBack(UInt32 iClientData,
        [MarshalAs(UnmanagedType.FunctionPtr)]
            pfCHANGECallBack pfCallBack);

    [PreserveSig]
    UInt16 AddFilterCallBack(UInt32 iClientData,
        [MarshalAs(UnmanagedType.FunctionPtr)]
            pfDSFilter pfFilter, ref IntPtr hFilter);

    [PreserveSig]
    UInt16 VerifyField(UInt32 iFieldNo, IntPtr pFldBuf);

    [PreserveSig]
    UInt16 GetProp(CURProp eProp, IntPtr piPropValue);

    [PreserveSig]
    UInt16 RevertRecord();

    [PreserveSig]
    UInt16 LocateWithFilter(IntPtr pCanExpr, UInt32 iLen);

    /// <summary>
    /// The aggregate handle written to hAgg is the key used by DropAggregate, GetAggregateValue and
    /// GetAggregateDesc.
    /// </summary>
    [PreserveSig]
    UInt16 AddAggregate(UInt32 iFlds, UInt32 iCanLen, IntPtr pCanExpr,
        [hDSAggregate]
            ref Int32 hAgg);

    [PreserveSig]
    UInt16 DropAggregate(
            [hDSAggregate]
                Int32 hAgg);

    [PreserveSig]
    UInt16 GetAggregateValue(
        [hDSAggregate]
            Int32 hAgg, IntPtr pValue, ref LongBool bBlank);

    [PreserveSig]
    UInt16 GetAggregateDesc(
        [hDSAggregate]
            Int32 hAgg, ref DSFLDDesc Desc);

    [PreserveSig]
    UInt16 MoveToNextSubGroup(UInt32 iFields);

    [PreserveSig]
    UInt16 GetSubGroupState(UInt32 iFields, ref GROUPSTATE iSubGroupState);

    [PreserveSig]
    UInt16 LinkCursors(UInt32 iFieldsM, IntPtr piFieldsM, IntPtr piFieldsD,
                    IDSCursor hCurDet
                    );

    [PreserveSig]
    UInt16 ResyncWithMaster();

    [PreserveSig]
    UInt16 SetProp(CURProp eProp, UInt32 iPropValue);

    [PreserveSig]
    UInt16 GetRecordNumber(ref UInt32 iRecNo);

    /// <summary>
    /// The packet pointer is produced by native code and returned through out, so no input value is
    /// needed.
    /// </summary>
    [PreserveSig]
    UInt16 GetRowRequestPacket(
                    LongBool bKeysOnly,
                    LongBool bFetchAllBlobs,
                    LongBool bFetchAllDetails,
                    LongBool bInclMetaData, 
                    out IntPtr Packet
                    );

    [PreserveSig]
    UInt16 RefreshRecord(IntPtr Packet);

	}

  /// <summary>
  /// Same vtable rules as the other two interfaces: slots follow declaration order after IUnknown.
  /// </summary>
  [ComImport]
  [Guid("9E8D2FA6-591C-11D0-BF52-0020AF32BD64")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public interface IDSWriter
  {
    [PreserveSig]
    UInt16 Init_Sequential(UInt32 Version, UInt16 Columns);

    /// <summary>
    /// Init receives column descriptors by ref to the first TDSDataPacketFldDesc, while
    /// Init_Sequential takes only the version and column count.
    /// </summary>
    [PreserveSig]
    UInt16 Init(UInt32 Version, UInt16 Columns, ref TDSDataPacketFldDesc FieldDesc);

    [PreserveSig]
    UInt16 AddAttribute(TPcktAttrArea AttrArea, IntPtr Attr, UInt32 AttrType, UInt32 Len, IntPtr Value);

    [PreserveSig]
    UInt16 GetDataPacket(ref IntPtr SA);

    [PreserveSig]
    UInt16 GetSize(ref UInt32 DataPacketSize);

    [PreserveSig]
    UInt16 PutField(TPcktFldStatus FldStatus, UInt32 Len, IntPtr Src);

    [PreserveSig]
    UInt16 AddColumnDesc(ref TDSDataPacketFldDesc FldDes);

    [PreserveSig]
    UInt16 Reset();

    [PreserveSig]
    UInt16 GetColumnCount(ref UInt32 Count);

    [PreserveSig]
    UInt16 GetColumnDescs(IntPtr FieldDes);

    [PreserveSig]
    UInt16 GetErrorString(UInt16 iErrCode, IntPtr pString);

    [PreserveSig]
    UInt16 EndOfNestedRows();

    [PreserveSig]
    UInt16 SetXMLMode(Int32 iMode);

    /// <summary>
    /// Unlike the other writer methods, the return value is the mode itself and not a status code;
    /// it is unsigned, whereas SetXMLMode takes a signed Int32.
    /// </summary>
    [PreserveSig]
    UInt32 GetXMLMode();

	}

  #region COM-specific interfaces

  /// <summary>
  /// Shares its GUID with IAppServer; calls through this interface are dispatched by the DispId
  /// values, which run consecutively from 0x1312D00 for AS_ApplyUpdates to 0x1312D06 for AS_Execute
  /// and must match the server.
  /// </summary>
  [ComImport]
  [Guid("1AEFCC20-7A24-11D2-98B0-C69BEB4B5B6D")]	
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [TUnitName("Elrevia.Vcl.Midas")]
  public interface IAppServerDisp
  {
    [DispId(0x1312D00)]
    [return: OleVariant]
    Object AS_ApplyUpdates(
        [In]
            String ProviderName, 
        [OleVariant] 
            Object Delta, 
        Int32 MaxErrors, 
        out Int32 ErrorCount
        , [OleVariant]  ref Object OwnerData
        );
		
    /// <summary>
    /// The result is declared as TVarArrayData rather than an OleVariant object, unlike the other
    /// methods here.
    /// </summary>
    [DispId(0x1312D01)]
    TVarArrayData AS_GetRecords(
        [In]
            String ProviderName, 
        Int32 Count, 
        out Int32 RecsOut, 
        Int32 Options, 
        [In]
            String CommandText
        , [OleVariant]  ref Object Params
        , [OleVariant]  ref Object OwnerData
        );
		
    [DispId(0x1312D02)]
    [return: OleVariant]
    Object AS_DataRequest(
        [In]
            String ProviderName, 
        [OleVariant] 
            Object Data
           
        );

    [DispId(0x1312d03)]
    [return: OleVariant]
    Object AS_GetProviderNames();
		
    [DispId(0x1312d04)]
    [return: OleVariant]
    Object AS_GetParams(
        [In]
            String ProviderName
        , [OleVariant]  ref Object OwnerData
        );
		
    [DispId(0x1312D05)]
    [return: OleVariant]
    Object AS_RowRequest(
        [In]
            String ProviderName, 
        [OleVariant]
            Object Row, 
        Int32 RequestType
        , [OleVariant]  ref Object OwnerData
        );
		
    [DispId(0x1312D06)]
    void AS_Execute(
        [In]
            String ProviderName, 
        [In]
            String CommandText
        , [OleVariant]  ref Object Params
        , [OleVariant]  ref Object OwnerData
        );
  }

  /// <summary>
  /// As a dual interface without PreserveSig, failing HRESULTs surface as exceptions, and the
  /// vtable slots follow the seven IUnknown and IDispatch slots in the same order as
  /// IAppServerDisp, so both declarations must be kept in step.
  /// </summary>
  [ComImport]
  [Guid("1AEFCC20-7A24-11D2-98B0-C69BEB4B5B6D")]	
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [TUnitName("Elrevia.Vcl.Midas")]
  public interface IAppServer 
  {
    [return: OleVariant]
    Object AS_ApplyUpdates(
        [In]
            String ProviderName, 
        [OleVariant] 
            Object Delta, 
        Int32 MaxErrors, 
        out Int32 ErrorCount
        , [OleVariant]  ref Object OwnerData
        );

    TVarArrayData AS_GetRecords(
        [In]
            String ProviderName, 
        Int32 Count, 
        out Int32 RecsOut, 
        Int32 Options, 
        [In]
            String CommandText
        , [OleVariant]  ref Object Params
        , [OleVariant]  ref Object OwnerData
        );

    [return: OleVariant]
    Object AS_DataRequest(
        [In]
            String ProviderName, 
        [OleVariant] 
            Object Data
           
        );

    [return: OleVariant]
    Object AS_GetProviderNames();

    [return: OleVariant]
    Object AS_GetParams(
        [In]
            String ProviderName
        , [OleVariant]  ref Object OwnerData
        );

    [return: OleVariant]
    Object AS_RowRequest(
        [In]
            String ProviderName, 
        [OleVariant]
            Object Row, 
        Int32 RequestType
        , [OleVariant]  ref Object OwnerData
        );

    void AS_Execute(
        [In]
            String ProviderName, 
        [In]
            String CommandText
        , [OleVariant]  ref Object Params
        , [OleVariant]  ref Object OwnerData
        );
  }
	

  #endregion
  #endregion
}

//  *********************************************
//  Types exported from unit Elrevia.Vcl.Provider
//  *********************************************
namespace Elrevia.Vcl
{
  #region  Delegates
  /// <summary>
  /// Receives the source dataset, the delta dataset and the update kind for the record that was
  /// just processed.
  /// </summary>
  [TUnitName("Elrevia.Vcl.Provider")]
  public delegate void TAfterUpdateRecordEvent(Object Sender, TDataSet SourceDS, 
      TCustomClientDataSet DeltaDS, TUpdateKind UpdateKind);

  [TUnitName("Elrevia.Vcl.Provider")]
  public delegate void TBeforeCommitEvent(Object Sender, TCustomClientDataSet DeltaDS, 
      int ErrorCount, int MaxErrors, 
      [OleVariant]
        Object ResultVar);

  /// <summary>
  /// Applied is passed by ref so the handler can report back to its caller whether it handled the
  /// record update itself.
  /// </summary>
  [TUnitName("Elrevia.Vcl.Provider")]
  public delegate void TBeforeUpdateRecordEvent(Object Sender, TDataSet SourceDS, 
      TCustomClientDataSet DeltaDS, TUpdateKind UpdateKind, ref bool Applied);

  [TUnitName("Elrevia.Vcl.Provider")]
  [return: OleVariant]
  public delegate Object TDataRequestEvent(Object Sender, 
      [OleVariant]
        Object Input);

  /// <summary>
  /// The handler must assign Properties because it is an out parameter.
  /// </summary>
  [TUnitName("Elrevia.Vcl.Provider")]
  public delegate void TGetDSProps(Object Sender, TDataSet DataSet, 
      [OleVariant]
        out Object Properties);
  #endregion
}

//  **********************************************
//  Types exported from unit Elrevia.Vcl.DSIntf   
//  **********************************************
namespace Elrevia.Vcl
{
  #region  Delegates
  /// <summary>
  /// LPStruct marshals each Guid by pointer, so native code receives references to the CLSID and
  /// IID rather than copies on the stack.
  /// </summary>
  [TUnitName("Elrevia.Vcl.DSIntf")]
  public delegate IClassFactory TDllGetClassObject(
      [MarshalAs(UnmanagedType.LPStruct)]
        Guid CLSID, 
      [MarshalAs(UnmanagedType.LPStruct)]
        Guid IID);
  #endregion
}

//  **********************************************
//  Types exported from unit Elrevia.Vcl.DBClient  
//  **********************************************
namespace Elrevia.Vcl
{
  #region Enums

  /// <summary>
  /// Stored in a byte; values are 0 to 2 in declaration order.
  /// </summary>
  [TUnitName("Elrevia.Vcl.DBClient")]
  public enum TConstraintType : byte
  {
    ctField,
    ctRecord,
    ctDefault
	}

  [TUnitName("Elrevia.Vcl.DBClient")]
  public enum TDataPacketFormat : byte
  {
    dfBinary,
    dfXML,
    dfXMLUTF8
	}

  /// <summary>
  /// These ordinals are the element positions that TDataSetOptions turns into bits.
  /// </summary>
  [TUnitName("Elrevia.Vcl.DBClient")]
  public enum TDataSetOption : byte
  {
    doDisableInserts,
    doDisableDeletes,
    doDisableEdits,
    doNoResetCall
	}

  [TUnitName("Elrevia.Vcl.DBClient")]
  public enum TFetchOption : byte
  {
    foRecord,
    foBlobs,
    foDetails
	}
  #endregion

  #region  Delegates
  [TUnitName("Elrevia.Vcl.DBClient")]
  public delegate void TAggUpdateEvent(TAggregate Agg);
  #endregion

  #region  Sets
  /// <summary>
  /// Each flag equals 1 shifted left by the ordinal of the same-named TDataSetOption member:
  /// doDisableEdits has ordinal 2, so its bit is 1 &lt;&lt; 2 = 4, and combining all four options
  /// gives 15.
  /// </summary>
  [Flags]
  [Serializable()]
  [TUnitName("Elrevia.Vcl.DBClient")]
  [TSetElementType(typeof(TDataSetOption))]
  public enum TDataSetOptions : byte
  {
    doDisableInserts = 1,
    doDisableDeletes = 2,
    doDisableEdits = 4,
    doNoResetCall = 8
	}

  /// <summary>
  /// Follows the same 1 &lt;&lt; ordinal rule as TDataSetOptions: foDetails has ordinal 2 in
  /// TFetchOption and maps to 4, so all three options together give 7.
  /// </summary>
  [Flags]
  [Serializable()]
  [TUnitName("Elrevia.Vcl.DBClient")]
  [TSetElementType(typeof(TFetchOption))]
  public enum TFetchOptions : byte
  {
    foRecord = 1,
    foBlobs = 2,
    foDetails = 4
	}
  #endregion
}
