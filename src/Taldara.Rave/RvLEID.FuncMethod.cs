using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    // TFuncID - Functions Identifier (.Net class version of Delphi class TFuncID)
    [TUnitNameAttribute("Taldara.Rave.RvLEID")]
    public class TFuncID: TBaseID
    {
        protected internal byte FDefineLevel;
        protected internal int FExecAddr;
        protected internal TCodeLabel FCodeLabel;
    
        public TFuncID(string AID, TBaseType ABaseType)
            : base(TIDKind.idkFunc, AID, ABaseType)//Basic constructor, idFunc, the identifier and Base on which it is defined
        {
            // A new function starts at define level 0. ExecAddr and the code label keep their
            // defaults until they are assigned.
            FDefineLevel = 0;
        }

        /// <summary>
        /// The mode argument b is ignored, and the base is always read with BaseIDReadMode.mData.
        /// </summary>
        [TIdentifierAttribute("CreateFromStreamHelper")]
        public TFuncID(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In, DefaultParameterValue(BaseIDReadMode.mData)] BaseIDReadMode b)
            : base(TypeHelper, StreamHelper, BaseIDReadMode.mData)
        {
            // The read order here must match the write order in SaveToStreamHelper: base data,
            // then the code label offset, then the exec address. Swapping either side corrupts
            // every later field in the stream.
            FCodeLabel.Offset = StreamHelper.ReadIndex();//Offest to the code for this function
            FExecAddr = StreamHelper.ReadIndex();//Step address
        }

        public override void SaveToStreamHelper(TTypeHelper TypeHelper, TStreamHelper StreamHelper)
        {
            // Base fields go first, so that the stream constructor can consume them through the
            // base constructor before reading the two indexes.
            base.SaveToStreamHelper(TypeHelper, StreamHelper);
            StreamHelper.WriteIndex(FCodeLabel.Offset);//Offest to the code for this function
            StreamHelper.WriteIndex(FExecAddr);//Step address
        }

        [Browsable(false)]
        public byte DefineLevel
        {
            get
            {
                return FDefineLevel;
            }
            set
            {
                FDefineLevel = value;
            }
        }
        [Browsable(false)]
        public int ExecAddr
        {
            get
            {
                return FExecAddr;
            }
            set
            {
                FExecAddr = value;
            }
        }
        [Browsable(false)]
        public TCodeLabel CodeLabel
        {
            get
            {
                return FCodeLabel;
            }
            set
            {
                FCodeLabel = value;
            }
        }

    }

    // TMethodID - Methods Identifier (.Net class version of Delphi class TMethodID)
    [TUnitNameAttribute("Taldara.Rave.RvLEID")]
    public class TMethodID: TFuncID
    {
        public TMethodID(string AID, TBaseType ABaseType)
            : base(AID, ABaseType)//Basic constructor, idMethod, the identifier and Base on which it is defined
        {
            // The base constructor tags the identifier as idkFunc, so the kind is overwritten
            // afterwards. The stream layout stays identical to TFuncID, and only the kind differs.
            FIDKind = TIDKind.idkMethod;
        }

        /// <summary>
        /// Nothing beyond the TFuncID fields is read, which keeps method and function records
        /// interchangeable in the stream.
        /// </summary>
        [TIdentifierAttribute("CreateFromStreamHelper")]
        public TMethodID(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In, DefaultParameterValue(BaseIDReadMode.mData)] BaseIDReadMode b)
            : base(TypeHelper, StreamHelper, BaseIDReadMode.mData)
        {
        }

        public override void SaveToStreamHelper(TTypeHelper TypeHelper, TStreamHelper StreamHelper)
        {
            base.SaveToStreamHelper(TypeHelper, StreamHelper);
        }
    }

    // OpId - Operators Identifier (.Net class version of Delphi class TOpID)
    [TUnitNameAttribute("Taldara.Rave.RvLEID")]
    public class OpId: TBaseID
    {
        internal TOpKind FOpKind;
    
        /// <summary>
        /// The base type is passed as null because operators are not bound to a base type.
        /// </summary>
        public OpId(string AID, TOpKind AOpKind)
            : base(TIDKind.idkOp, AID, null)//Basic constructor, idOp, the identifier (the Base must not be set)
        {
            FOpKind = AOpKind;
        }

        [TIdentifierAttribute("CreateFromStreamHelper")]
        public OpId(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In, DefaultParameterValue(BaseIDReadMode.mData)] BaseIDReadMode b)
            : base(TypeHelper, StreamHelper, BaseIDReadMode.mData)
        {
            // The operator kind is stored as a single byte, so every TOpKind value must fit in
            // 0..255. It must be read after the base data, in the same order as SaveToStreamHelper
            // writes it.
            FOpKind = (TOpKind)StreamHelper.ReadByte();
        }

        public override void SaveToStreamHelper(TTypeHelper TypeHelper, TStreamHelper StreamHelper)
        {
            base.SaveToStreamHelper(TypeHelper, StreamHelper);
            StreamHelper.Write((byte)FOpKind);
        }

        [Browsable(false)]
        public TOpKind OpKind
        {
            get
            {
                return FOpKind;
            }
        }
    }
}
