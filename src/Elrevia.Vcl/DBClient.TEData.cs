/*
 * Declares small internal structs that bundle update trees, parameter lists, SQL text, aliases,
 * field lists, filers and field state, together with a parameter-type flag set and three enums
 * tagged with their unit name. The types hold no logic of their own; each one is a plain group of
 * public fields.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia;
using Elrevia.Vcl;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
    #region function HResultCallback
    [return: HRESULT]
    internal delegate int HResultCallback();
    #endregion
    #region record TreeAndParams
    /// <summary>
    /// LayoutKind.Auto lets the runtime reorder fields, so this struct and the other Auto structs
    /// here cannot be passed as fixed-layout native memory.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TreeAndParams
    {
        #region DECLARATIONS
        public Elrevia.Vcl.TUpdateTree Tree;
        public Elrevia.Vcl.TParams Params;
        #endregion
    }
    #endregion
    #region record TreeSqlParams
    [StructLayout(LayoutKind.Auto)]
    internal struct TreeSqlParams
    {
        #region DECLARATIONS
        /// <summary>
        /// Carries the same tree and parameters as TreeAndParams, plus SQL text and an alias.
        /// </summary>
        public Elrevia.Vcl.TUpdateTree Tree;
        public Elrevia.Vcl.TStrings SQL;
        public Elrevia.Vcl.TParams Params;
        public string Alias;
        #endregion
    }
    #endregion
    #region record AliasHolder
    [StructLayout(LayoutKind.Auto)]
    internal struct AliasHolder
    {
        #region DECLARATIONS
        public string Alias;
        #endregion
    }
    #endregion
    #region record FieldState
    [StructLayout(LayoutKind.Auto)]
    internal struct FieldState
    {
        #region DECLARATIONS
        /// <summary>
        /// Pairs a field with a dataset state so both can travel as one value.
        /// </summary>
        public Elrevia.Vcl.TField Field;
        public Elrevia.Vcl.TDataSetState State;
        #endregion
    }
    #endregion
    #region ParamTypeFlags set
    /// <summary>
    /// Each member is a single bit equal to 1 shifted left by the position of the matching
    /// TParamType name, from ptUnknown = 1 up to ptResult = 16; PackageParams tests membership with
    /// exactly that shift.
    /// </summary>
    [Flags, Serializable]
    [Elrevia.Delphi.TSetElementType(typeof(TParamType))]
    public enum ParamTypeFlags : byte
    {
        ptUnknown = 1, ptInput = 2, ptOutput = 4, ptInputOutput = 8, ptResult = 16
    }
    #endregion
    #region record FieldMetadata
    [StructLayout(LayoutKind.Auto)]
    internal struct FieldMetadata
    {
        #region DECLARATIONS
        /// <summary>
        /// Three separate object lists sit beside the dataset and an array of put-field info.
        /// </summary>
        public Elrevia.Vcl.TObjectList FieldList;
        public Elrevia.Vcl.TObjectList CaseList;
        public Elrevia.Vcl.TObjectList DescList;
        public Elrevia.Vcl.TDataSet DataSet;
        public Elrevia.Vcl.TPutFieldInfo[] Info;
        #endregion
    }
    #endregion
    #region record FieldListHolder
    [StructLayout(LayoutKind.Auto)]
    internal struct FieldListHolder
    {
        #region DECLARATIONS
        public Elrevia.Vcl.TObjectList FieldList;
        #endregion
    }
    #endregion
    #region record FilerHolder
    [StructLayout(LayoutKind.Auto)]
    internal struct FilerHolder
    {
        #region DECLARATIONS
        public Elrevia.Vcl.TFiler Filer;
        #endregion
    }
    #endregion
    #region record UpdateContext
    [StructLayout(LayoutKind.Auto)]
    internal struct UpdateContext
    {
        #region DECLARATIONS
        /// <summary>
        /// Combines the tree, an update mode, the alias, parameters and SQL in one value.
        /// </summary>
        public Elrevia.Vcl.TUpdateTree Tree;
        public Elrevia.Vcl.TUpdateMode GenUpdateMode;
        public string Alias;
        public Elrevia.Vcl.TParams Params;
        public Elrevia.Vcl.TStrings SQL;
        #endregion
    }
    #endregion
    #region AGGSTATE enum
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DSIntf")]
    public enum AGGSTATE : uint
    {
        /// <summary>
        /// Values run from zero with no gaps.
        /// </summary>
        aggSTATEUNDEF = 0, aggSTATEOK = 1, aggSTATEBLANK = 2, aggSTATEERROR = 3
    }
    #endregion
    #region CURProp enum
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DSIntf")]
    public enum CURProp : uint
    {
        curpropCONSTRAINT_ERROR_MESSAGE = 0, curpropDSBASE = 1, curpropSETCRACK = 2, curpropGETORG_RECBUF = 3
    }
    #endregion
    #region DBSearchCond enum
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DSIntf")]
    public enum DBSearchCond : uint
    {
        /// <summary>
        /// Three search conditions, numbered from zero.
        /// </summary>
        keySEARCHEQ = 0, keySEARCHGT = 1, keySEARCHGEQ = 2
    }
    #endregion
}
