/*
 * Works as a runtime for compiled code: it keeps execution registers, a downward-growing stack of
 * StackSize bytes, and the data and code byte segments that NewModule takes from a module. Push
 * and Pop move StackPointer and raise an error when it leaves the range 0 to StackSize. The code
 * readers step CodeOffset one byte per GetCodeByte call, and GetCodeIndex and GetCodeAddress build
 * variable-length numbers from those bytes. The Delphi-style object members at the end pass this
 * object or a class handle to TObjectHelper.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    // TRCPURunner - RCPU Runner class (.Net class version of Delphi class TRCPURunner)
    [TUnitNameAttribute("Taldara.Rave.RvLERun")]
    public partial class TRCPURunner : IDisposable
    {
        // Execution control registers
        protected internal int StackPointer;//Stack Pointer (runtime stack)
        protected internal int BasePointer;//Base Pointer (relative to BS, used for local variable referencing)

        // Module information
        protected internal TRCPUModule Module;//Module Information
        protected internal int CodeOffset;//Code Pointer (relative to SegCode, expanded from a word when necessary)

        // Memory pointers to segments
        protected internal byte[] StackSegment;//Stack Segment (runtime stack)
        protected internal byte[] DataSegment;//Data Segment (global variables)
        protected internal byte[] CodeSegment;//Code Segment (Code, Const)
        /// <summary>
        /// Top of the stack area: StackPointer starts here when empty, and Pop treats any value
        /// above it as underflow.
        /// </summary>
        protected internal int StackSize;//Stack size in bytes

        protected internal sbyte CompareFlag;//Compare Flag: -1,0,1 results of comparison triplet (<,=,>) - based on LTAct/RTAct

        /// <summary>
        /// Set by Dispose so that later calls do nothing.
        /// </summary>
        protected internal bool Disposed_;

        // Runtime Stack services
        protected internal void Push(int Len)
        {
            // The stack grows downward, so a push of 8 bytes with StackPointer at 100 leaves it at
            // 92.
            StackPointer -= Len;//Push decrements SP
            // The pointer has already moved when the error is raised, so it stays below zero.
            if (StackPointer < 0)
                RpDefine.RaiseError(RpDefine.Trans("Stack Overflow"));
        }
    
        protected internal void PushData(ref object Data, int Len)
        {
            // Reserves Len bytes through Push, so the same overflow check applies.
            Push(Len);
        }

        protected internal void PushInteger(ref int Data)
        {
            // Four bytes is the size of an int.
            Push(4);
        }

        protected internal void PushNull(int Len)
        {
            Push(Len);
        }

        protected internal void Pop(int Len)
        {
            // A Len of zero leaves the pointer and the check unchanged.
            StackPointer += Len;//Pop increments SP
            // Popping more than was pushed pushes the pointer past StackSize and triggers this
            // error.
            if (StackPointer > StackSize)
                RpDefine.RaiseError(RpDefine.Trans("Stack Underflow"));
        }

        protected internal void PopData(ref object Data, int Len)
        {
            Pop(Len);
        }

        protected internal int PopInteger()
        {
            int Data=0;
            // Releases the four bytes that PushInteger reserves.
            Pop(4);
            return Data;
        }

        // Generic Data Segment Access Function
        protected internal void ReadStack(ref object Data, int Offset, int Len)
        {
        }

        protected internal void WriteStack(ref object Data, int Offset, int Len)
        {
        }

        // Generic Data Segment Access services
        protected internal void ReadData(ref object Data, int Offset, int Len)
        {
        }

        protected internal void WriteData(ref object Data, int Offset, int Len)
        {
        }
    
        // Generic Code Segment Access services
        protected internal byte GetCodeByte()
        {
            byte Data = 0;
            // Each call moves one byte forward, so the multi-byte readers below take their bytes
            // in stream order.
            CodeOffset++;//Code Pointer increment
            return Data;
        }

        protected internal int GetCodeIndex()
        {
            int GetCodeIndexRet = 0;
            byte B = GetCodeByte();
            // A first byte below 128 is the whole value, so the range is 0 to 127.
            if (B < 128)
                GetCodeIndexRet = B;
            else
                if (B < 192)
                    GetCodeIndexRet = (B << 8) + GetCodeByte() - 32768;
                else
                    if (B < 224)
                    {
                        // B2 is read into its own variable so the middle byte is taken before the
                        // last one.
                        byte B2 = GetCodeByte();
                        // Three-byte form for a first byte of 192 to 223; 12582912 is 192 shifted
                        // left 16, so the marker bits drop out.
                        GetCodeIndexRet = (B << 16) + (B2 << 8) + GetCodeByte() - 12582912;
                    }
                    else
                    {
                        // Both middle bytes are read in order before the expression reads the
                        // final byte.
                        byte B2 = GetCodeByte(), B3 = GetCodeByte();
                        // For a first byte of 224 or more, B shifted left 24 wraps to a negative
                        // int; 224 shifted left 24 wraps to -536870912, so subtracting that number
                        // leaves (B - 224) shifted left 24 plus the lower bytes.
                        GetCodeIndexRet = (B << 24) + (B2 << 16) + (B3 << 8) + GetCodeByte() - -536870912;
                    }
            return GetCodeIndexRet;
        }

        protected internal int GetCodeAddress()
        {
            int GetCodeAddressRet = 0;
            byte B = GetCodeByte();
            // Keeps the low six bits, so byte 0x45 gives 5 and the top two bits are not used here.
            GetCodeAddressRet = B & 63;
            // Six bits of all ones, 63, means the address did not fit and a full index follows.
            if (GetCodeAddressRet == 63)
                GetCodeAddressRet = GetCodeIndex();
            return GetCodeAddressRet;
        }

        protected internal int PushCodeAddress()
        {
            int PushCodeAddressRet = 0;
            return PushCodeAddressRet;
        }

        // Address computing    
        protected internal int GetMICOPointer()
        {
            int GetMICOPointerRet = 0;
            return GetMICOPointerRet;
        }

        protected internal void NewModule(TRCPUModule AModule)
        {
            // Code that reads segments after this call sees this module's arrays.
            Module = AModule;
            DataSegment = Module.DataSeg;
            CodeSegment = Module.CodeSeg;
        }

		public TRCPURunner()
		{
		}

        public virtual void Dispose()
        {
            // A second Dispose call finds the flag set and does nothing.
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }

        public void Execute(TRCPUModule RCPUModule, TList Params, ref object SuspendState)
        {
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(ClassRef))]
        public ClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4)]
        public static String ClassName(RunnerClassHandle Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4)]
        public static Boolean ClassNameIs(RunnerClassHandle Self, [In] String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4)]
        [return: TAliasTypeAttribute(typeof(ClassRef))]
        public static ClassRef ClassParent(RunnerClassHandle Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4)]
        public static Type ClassInfo(RunnerClassHandle Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4)]
        public static Boolean InheritsFrom(RunnerClassHandle Self, ClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(RunnerClassHandle Self, [In] String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4)]
        public static String MethodName(RunnerClassHandle Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public Object FieldAddress([In] String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
