/*
 * Defines an empty time-zone value type and a fixed-size byte buffer that is filled by appending.
 * A TDBByteBuffer owns one array. The constructors, SetString and SetBytes set that array's size,
 * and Append then writes after the FUsed count. CheckSpace rejects any append that would run past
 * the array's end; the array never grows. SetString and SetBytes reset the count and then fill the
 * new array completely through Append. The class-reference and object members forward to
 * TObjectHelper.
 */
using System;
using Elrevia.Delphi;
using System.Runtime.InteropServices;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
	[TUnitName("Elrevia.Vcl.SqlTimSt")]
	public struct TTimeZone
	{
		/// <summary>
		/// Returns the default value of this one-byte struct, which has no fields.
		/// </summary>
		public static TTimeZone GetTimeZone()
		{
			return  new TTimeZone();
		}
	}
}
		

namespace DBByteBuffer
{
	[TUnitName("DBByteBuffer")]
	public partial class TDBByteBuffer : IDisposable
	{
#region TDBByteBuffer

		private byte[] FBuffer;
		private int FOffset;
		/// <summary>
		/// Count of bytes written so far. Each Append writes at this index and advances it.
		/// </summary>
		private int FUsed;
		protected internal bool Disposed_;

		/// <summary>
		/// A null buffer counts as length 0. For example, with length 8 and 6 bytes used, a need of
		/// 3 gives 9 &gt; 8 and throws ERangeError.
		/// </summary>
		private void CheckSpace(int SpaceNeeded)
		{
			int LLength = (this.FBuffer != null) ? this.FBuffer.Length : 0;
			if (LLength < (this.FUsed + SpaceNeeded))
			{
				throw new ERangeError("CheckSpace");
			}
		}
		
		public TDBByteBuffer()
		{
		}
		
		public TDBByteBuffer(byte[] Buffer)
		{
			FBuffer = Buffer;
		}
		
		/// <summary>
		/// A zero or negative Capacity yields an empty array, so any later non-empty Append throws.
		/// </summary>
		public TDBByteBuffer(int Capacity)
		{
			byte[] LBuf = null;
			LBuf = new byte[((Capacity > 0) ? Capacity : 0)];
			if ((Capacity > 0) && (this.FBuffer != null))
			{
				int LCount = (this.FBuffer.Length < Capacity) ? this.FBuffer.Length : Capacity;
				if (LCount > 0)
				{
					Array.Copy(this.FBuffer, LBuf, LCount);
				}
			}
			FBuffer = LBuf;
		}
		
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// After this, CheckSpace sees length 0, so any non-empty Append throws
				// ERangeError.
				FBuffer = null;
				Disposed_ = true;
			}
		}
		
		public byte[] GetBytes()
		{
			// Returns the whole array, not just the used part. For example, capacity 10 with 4
			// bytes appended still returns 10 bytes.
			return this.FBuffer;
		}
		
		public void SetString(string Value)
		{
			byte[] LBuf = null;
			int LLength = (Value != null) ? Elrevia.Delphi.Units.System.BytesOf(Value).Length : 0;
			// The buffer is resized to exactly the encoded length of Value; old bytes are kept only up to that
			// length and are then overwritten by Append.
			LBuf = new byte[((LLength > 0) ? LLength : 0)];
			if ((LLength > 0) && (this.FBuffer != null))
			{
				int LCount = (this.FBuffer.Length < LLength) ? this.FBuffer.Length : LLength;
				if (LCount > 0)
				{
					Array.Copy(this.FBuffer, LBuf, LCount);
				}
			}
			FBuffer = LBuf;
			FOffset = 0;
			FUsed = 0;
			// The encoded bytes fill the array exactly, so FUsed ends equal to its length and any
			// further non-empty Append throws.
			this.Append(Value);
		}
		
		public void SetBytes(byte[] Value)
		{
			byte[] LBuf = null;
			int LLength = (Value != null) ? Value.Length : 0;
			LBuf = new byte[((LLength > 0) ? LLength : 0)];
			if ((LLength > 0) && (this.FBuffer != null))
			{
				int LCount = (this.FBuffer.Length < LLength) ? this.FBuffer.Length : LLength;
				if (LCount > 0)
				{
					Array.Copy(this.FBuffer, LBuf, LCount);
				}
			}
			FBuffer = LBuf;
			FOffset = 0;
			FUsed = 0;
			// A null Value leaves an empty array and a count of 0.
			this.Append(Value);
		}
		
		public void Append(string Value)
		{
			byte[] LBytes = Elrevia.Delphi.Units.System.BytesOf(Value);
			int LCount = (LBytes != null) ? LBytes.Length : 0;
			this.CheckSpace(LCount);
			// The copy length is the encoded byte count of Value, and the destination starts
			// after the bytes already used.
			if (LCount > 0)
			{
				Array.Copy(LBytes, 0, this.FBuffer, this.FUsed, LCount);
				this.FUsed += LCount;
			}
		}
		
		public void Append(byte[] Value)
		{
			// The space check runs before the copy, so a failed append leaves the buffer and FUsed
			// unchanged.
			this.CheckSpace(((Value != null) ? Value.Length : 0));
			if ((Value != null) && (Value.Length > 0))
			{
				// Bytes land after the bytes already used, following earlier data.
				Array.Copy(Value, 0, this.FBuffer, this.FUsed, Value.Length);
				this.FUsed += Value.Length;
			}
		}
		
		public void Free()
		{
			TObjectHelper.Free(((object)(this)));
		}

		[return: TAliasType(typeof(ObjectClassType))]
		public ObjectClassType ClassType()
		{
			return TObjectHelper.ClassType(((object)(this)));
		}

		/// <summary>
		/// These static members take a class reference and cast it to ObjectClassType before
		/// forwarding to the matching TObjectHelper routine.
		/// </summary>
		[TMethod(4u)]
		static public string ClassName(ByteBufferClassRef Self)
		{
			return TObjectHelper.ClassName((ObjectClassType)Self);
		}

		[TMethod(4u)]
		static public bool ClassNameIs(ByteBufferClassRef Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((ObjectClassType)Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(ObjectClassType))]
		static public ObjectClassType ClassParent(ByteBufferClassRef Self)
		{
			return TObjectHelper.ClassParent((ObjectClassType)Self);
		}

		[TMethod(4u)]
		static public Type ClassInfo(ByteBufferClassRef Self)
		{
			return TObjectHelper.ClassInfo((ObjectClassType)Self);
		}

		[TMethod(4u)]
		static public bool InheritsFrom(ByteBufferClassRef Self, ObjectClassType AClass)
		{
			return TObjectHelper.InheritsFrom((ObjectClassType)Self, AClass);
		}
		
		[TMethod(4u)]
		static public System.Reflection.MemberInfo MethodAddress(ByteBufferClassRef Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((ObjectClassType)Self, AName);
		}
		
		[TMethod(4u)]
		static public string MethodName(ByteBufferClassRef Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ObjectClassType)Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(((object)(this)), AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(((object)(this)), ref Message);
		}
#endregion
	}
}
