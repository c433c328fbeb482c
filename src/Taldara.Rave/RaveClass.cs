/*
 * Declares callback delegate signatures, small structs that bundle values passed between routines,
 * and [Flags] enums whose members are single bits, so sets combine with | and are tested with &.
 * Several enums repeat the same members and bit values under different names. The fourteen-member
 * type-kind enums use ushort because 8192 needs bit 13, while the byte-based enums hold at most
 * eight bits.
 */
using System;
using System.ComponentModel;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// Takes the same arguments as RegisterRaveFuncProc2; RvLERun binds both delegates to
    /// RCPURegisterFunc, which upper-cases both names before storing them.
    /// </summary>
    public delegate void RegisterFuncProc2(object Proc, string FuncName, string ModuleName);
    public delegate void GroupDescriptionProc(string GroupName, string Description);
    public delegate void CompressStreamProc(byte CompressMethod, TStream InStream, TStream OutStream);
    public delegate void CopyStreamProc(byte CompressMethod, TStream InStream, TStream OutStream);
    public delegate void RegisterModuleProc(TRaveModule Module);
    /// <summary>
    /// Counterpart to RegisterFuncProc2; names are matched after upper-casing, so differences in
    /// case do not matter.
    /// </summary>
    public delegate void UnregisterFuncProc2(string FuncName, string ModuleName);
    public delegate void CompileStatusProc(TRaveCompileStatus CompileStatus);
    public delegate void RegisterRaveFuncProc2(Object Func, string FuncName, string ModuleName);
    public delegate void MenuItemShortcutProc(string Desc, Component Item, string Name, TShortCut Key1, TShortCut Key2);
    public delegate void SyntaxNameListProc(TStrings SyntaxNameList);
    public delegate void RefreshProc(bool Refresh);
    public delegate void ReadStreamHelperProc(TStreamHelper StreamHelper);
    public delegate void WriteStreamHelperProc(TStreamHelper StreamHelper);
    public delegate string StringTranslator(string Value);
    public delegate void ApiMessageProc(string APIName, string Message);
    internal struct ModuleHolder
    {
        public TRaveModule AModule;
    }
    internal struct StreamHelperHolder
    {
        public TStreamHelper StreamHelper;
    }
    /// <summary>
    /// Carries a whole RTF parse state as one value; because it is a struct, passing it without ref
    /// copies every field, and changes to the copy do not reach the caller.
    /// </summary>
    internal struct RtfParseState
    {
        public int RTFPos;
        public TFormatState FormatState;
        public bool KeepCurrentToken;
        public string TokenStr;
        public string TokenParam;
        public int TokenNum;
        public TRTFTokenType TokenType;
        public bool IgnoreAll;
        public bool HiddenText;
        public int IgnoreToGroupLevel;
        public int GroupLevel;
        public string FormatStr;
        public TFormatState BaseState;
        public bool FirstOutput;
        public TFormatState LastState;
        public TStream RPTFStream;
        public TStringList Fonts;
        public int DefaultFont;
        public TList Colors;
    }
    /// <summary>
    /// Wraps a raw native pointer; copying the struct copies the pointer value, not the memory it
    /// points to.
    /// </summary>
    internal struct RowBufferHandle
    {
        public IntPtr RowBuffer;
    }
    internal struct CanvasHolder
    {
        public TCanvas Canvas;
    }
    internal struct ModuleNameHolder
    {
        public string ModuleName;
    }
    /// <summary>
    /// Groups an identifier search's ID, base ID, search list and module field into one value.
    /// </summary>
    internal struct IdSearchState
    {
        public TBaseID BaseID;
        public string ID;
        public TRCPUModule FoundModule;
        public TStringList SearchList;
    }
    internal struct IntStringPair
    {
        public int I1;
        public string S1;
    }
    /// <summary>
    /// Eight flags fill the byte exactly, with okMethod on the top bit (128); another member would
    /// need a wider underlying type.
    /// </summary>
    [Flags]
    public enum OperatorKindSet : byte
    {
        okAs = 1,
        okPos = 2,
        okNeg = 4,
        okNOT = 8,
        okLeftAssign = 16,
        okRightAssign = 32,
        okFunction = 64,
        okMethod = 128
    }
    /// <summary>
    /// Each member is a distinct bit from 1 to 8192, so a set such as tkInteger | tkDouble is 32 +
    /// 128 = 160 and fits in a ushort.
    /// </summary>
    [Flags]
    public enum TypeKindSet2 : ushort
    {
        tkBoolean = 1,
        tkShortint = 2,
        tkByte = 4,
        tkSmallint = 8,
        tkWord = 16,
        tkInteger = 32,
        tkSingle = 64,
        tkDouble = 128,
        tkExtended = 256,
        tkCurrency = 512,
        tkChar = 1024,
        tkString = 2048,
        tkPointer = 4096,
        tkComplex = 8192
    }
    [Flags]
    public enum TypeKindMask : ushort
    {
        tkBoolean = 1,
        tkShortint = 2,
        tkByte = 4,
        tkSmallint = 8,
        tkWord = 16,
        tkInteger = 32,
        tkSingle = 64,
        tkDouble = 128,
        tkExtended = 256,
        tkCurrency = 512,
        tkChar = 1024,
        tkString = 2048,
        tkPointer = 4096,
        tkComplex = 8192
    }
    /// <summary>
    /// Numbers the upper six type kinds from 1, so its values do not line up with the ushort enums:
    /// tkExtended is 1 here but 256 in TypeKindSet2, and a plain cast between them lands on
    /// different members.
    /// </summary>
    [Flags]
    public enum ComplexTypeKinds : byte
    {
        tkExtended = 1,
        tkCurrency = 2,
        tkChar = 4,
        tkString = 8,
        tkPointer = 16,
        tkComplex = 32
    }
    [Flags]
    public enum TypeKindFlags : ushort
    {
        tkBoolean = 1,
        tkShortint = 2,
        tkByte = 4,
        tkSmallint = 8,
        tkWord = 16,
        tkInteger = 32,
        tkSingle = 64,
        tkDouble = 128,
        tkExtended = 256,
        tkCurrency = 512,
        tkChar = 1024,
        tkString = 2048,
        tkPointer = 4096,
        tkComplex = 8192
    }
    /// <summary>
    /// Five destination bits; destNone is its own bit (8), so a value of 0 means no flag is set and
    /// is distinct from destNone. For example, destPrinter | destFile is 5.
    /// </summary>
    [Flags]
    public enum PrintDestinations : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    public enum TypeKindBits : ushort
    {
        tkBoolean = 1,
        tkShortint = 2,
        tkByte = 4,
        tkSmallint = 8,
        tkWord = 16,
        tkInteger = 32,
        tkSingle = 64,
        tkDouble = 128,
        tkExtended = 256,
        tkCurrency = 512,
        tkChar = 1024,
        tkString = 2048,
        tkPointer = 4096,
        tkComplex = 8192
    }
    /// <summary>
    /// Holds only the first eight type kinds, so every value fits in a byte; their bits match the
    /// low byte of TypeKindSet2, so truncating a ushort value to byte keeps these members and drops
    /// the rest.
    /// </summary>
    [Flags]
    public enum ByteTypeKinds : byte
    {
        tkBoolean = 1,
        tkShortint = 2,
        tkByte = 4,
        tkSmallint = 8,
        tkWord = 16,
        tkInteger = 32,
        tkSingle = 64,
        tkDouble = 128
    }
    /// <summary>
    /// Has the same five bits and values as PrintDestinations, so a value can be cast between these
    /// destination enums without changing which destinations are set.
    /// </summary>
    [Flags]
    internal enum PrintDestinationMask : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    internal enum PrintTargetSet : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    internal enum PrintOutputSet : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    internal enum PrintOutputMask : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    internal enum PrintTargetMask : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    internal enum PrintDestinationFilter : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    public enum PrintDestinationSet : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    internal enum PrintDestinationBits : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    internal enum PrintDestinationChoice : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    internal enum PrintDestinationOptions : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    internal enum PrintDestinationGroup : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    internal enum PrintDestinationRoute : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
    [Flags]
    internal enum PrintDestinationTargets : byte
    {
        destPrinter = 1,
        destPreview = 2,
        destFile = 4,
        destNone = 8,
        destCustomFile = 16
    }
}
