/*
 * Builds one row at a time in a growable byte array. Init reserves an 8-byte slot per field. Each
 * Write*Data call then appends that field's data after the slots and records its offsets in the
 * slot at FFieldIndex before moving on. Fields must therefore be written after Init, in column
 * order, once each. A slot holds the native data offset in its first 4 bytes (-1 for null) and the
 * formatted text offset in its last 4 bytes (0 when absent). Every append goes through WriteBuf,
 * which grows the array through AllocateSpace, so recorded offsets stay valid as the array grows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;

using Elrevia.Delphi;
using Elrevia.Vcl;
using static Elrevia.Vcl.Units.SysUtils;


namespace Taldara.Rave
{
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDLCommon")]
	public partial class TDLBuffer : IDisposable
	{
		/// <summary>
		/// Holds the slot table followed by field data. Its length is FRowBufSize, and the first
		/// FRowBufPtr bytes are in use.
		/// </summary>
		protected internal System.Byte[] FRowBuf;
		protected internal Int32 FRowBufSize;
		/// <summary>
		/// Next write position, which is also the number of bytes written since Init.
		/// </summary>
		protected internal Int32 FRowBufPtr;
		/// <summary>
		/// The field whose slot the next Write*Data call fills. Init resets it to 0 and each write
		/// adds one.
		/// </summary>
		protected internal Int32 FFieldIndex;
		/// <summary>
		/// Extra bytes added beyond what a write needs whenever the array grows, so small writes do
		/// not reallocate every time.
		/// </summary>
		protected internal Int32 FAddPad;
		protected internal Int32 FFieldCount;
		protected internal Boolean Disposed_;
		
		/// <summary>
		/// Starts with a 4096-byte (0x1000) array. The resize steps below act on the still-null
		/// FRowBuf, so nothing is copied and the new array is all zeros.
		/// </summary>
		public TDLBuffer() : base()
		{
			this.FAddPad = 0x1000;
			this.FRowBufSize = this.FAddPad;
			TDLBuffer __with1 = this;
			System.Byte[] tmp1 = __with1.FRowBuf;
			Int32 tmp2 = this.FRowBufSize;
			System.Byte[] tmp3 = tmp1;
			Int32 tmp4 = 0;
			if (tmp2 >= 0)
				tmp4 = tmp2;
			System.Byte[] tmps1 = new System.Byte[ tmp4];
			System.Byte[] tmp5 = tmps1;
			if (tmp2 > 0 && tmp3 != null)
			{
				Int32 tmp6 = 0;
				if ((tmp6 = tmp3.Length) > tmp2)
					tmp6 = tmp2;
				if (tmp6 > 0)
					System.Array.Copy(tmp3, tmp5, tmp6);
			}
			__with1.FRowBuf = tmps1;
		}
		
		/// <summary>
		/// Drops the array on the first call; Disposed_ makes later calls do nothing.
		/// </summary>
		public virtual void  Dispose()
		{
			if (! this.Disposed_)
			{
				if (this.FRowBufSize > 0)
				{
					TDLBuffer __with1 = this;
					System.Byte[] tmp1 = __with1.FRowBuf;
					Int32 tmp2 = 0;
					System.Byte[] tmp3 = tmp1;
					Int32 tmp4 = 0;
					if (tmp2 >= 0)
						tmp4 = tmp2;
					System.Byte[] tmps1 = new System.Byte[ tmp4];
					System.Byte[] tmp5 = tmps1;
					if (tmp2 > 0 && tmp3 != null)
					{
						Int32 tmp6 = 0;
						if ((tmp6 = tmp3.Length) > tmp2)
							tmp6 = tmp2;
						if (tmp6 > 0)
							System.Array.Copy(tmp3, tmp5, tmp6);
					}
					__with1.FRowBuf = tmps1;
					this.FRowBuf = null;
				}
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Writes two zero Int32 values per field, so N fields leave an 8*N-byte slot table with
		/// FRowBufPtr at 8*N. For example, 3 fields give 24 bytes. The capacity from the previous
		/// row is kept, and zero fields leave the table empty.
		/// </summary>
		public void  Init(Int32 AFieldCount)
		{
			this.FFieldCount = AFieldCount;
			this.FRowBufPtr = 0;
			Int32 tmp1 = this.FieldCount;
			Int32 tmp2 = 1;
			Int32 tmp4 = tmp2;
			for (Int32 tmp6 = tmp1; tmp6 >= tmp4; tmp6--)
			{
				this.WriteLong(0);
				this.WriteLong(0);
			}
			this.FFieldIndex = 0;
		}
		
		/// <summary>
		/// Marks the current field null by writing -1 into its native offset. No data is appended,
		/// and the formatted offset keeps the 0 that Init wrote.
		/// </summary>
		public void  WriteNullData()
		{
			System.Int32 Len = - 1;
			System.Int32 tmp13 = this.FFieldIndex * 8;
			byte[] tmp14 = System.BitConverter.GetBytes(Len);
			System.Buffer.BlockCopy(tmp14, 0, this.FRowBuf, tmp13, 4);
			this.FFieldIndex++;
		}
		
		/// <summary>
		/// Stores the formatted text only when it is non-empty and differs from the native text,
		/// with null treated as empty. The formatted text is written first, so its offset is lower
		/// than the native one. The AllocateSpace call is only an up-front estimate: WriteStr
		/// writes more than one byte per character, but each WriteBuf call grows the array itself.
		/// </summary>
		public void  WriteStrData(String FormatData, String NativeData)
		{
			if (!Equals(NativeData ?? "", FormatData ?? "") && !Equals(FormatData ?? "", ""))
			{
				this.AllocateSpace(FormatData.Length + (NativeData != null ? NativeData.Length : 0) + 6 * 4);
				this.AddingFormatted();
				this.WriteStr(FormatData);
			}
			else
				this.AllocateSpace((NativeData != null ? NativeData.Length : 0) + 6 * 2);
			this.AddingNative();
			this.WriteStr(NativeData ?? "");
			this.FFieldIndex++;
		}
		
		/// <summary>
		/// Keeps the formatted text only when it is non-empty and is not the plain decimal form of
		/// the value. For example, 42 with "42" stores only the 4 native bytes, while 42 with "$42"
		/// stores both.
		/// </summary>
		public void  WriteLongData(String FormatData, Int32 NativeData)
		{
			if (!Equals(IntToStr(NativeData), FormatData) && !Equals(FormatData ?? "", ""))
			{
				this.AllocateSpace(FormatData.Length + 4 + 4);
				this.AddingFormatted();
				this.WriteStr(FormatData);
			}
			else
				this.AllocateSpace(4);
			this.AddingNative();
			this.WriteLong(NativeData);
			this.FFieldIndex++;
		}
		
		/// <summary>
		/// Same rule as WriteLongData, with an 8-byte native value.
		/// </summary>
		public void  WriteInt64Data(String FormatData, Int64 NativeData)
		{
			if (!Equals(IntToStr(NativeData), FormatData) && !Equals(FormatData ?? "", ""))
			{
				this.AllocateSpace(FormatData.Length + 4 + 8);
				this.AddingFormatted();
				this.WriteStr(FormatData);
			}
			else
				this.AllocateSpace(8);
			this.AddingNative();
			this.WriteInt64(NativeData);
			this.FFieldIndex++;
		}
		
		/// <summary>
		/// Unlike the integer and string writers, this writer and the float, currency, BCD and date
		/// writers keep any non-empty formatted text without comparing it to the value.
		/// </summary>
		public void  WriteBoolData(String FormatData, Boolean NativeData)
		{
			if (!Equals(FormatData ?? "", ""))
			{
				this.AllocateSpace(FormatData.Length + 4 + 1);
				this.AddingFormatted();
				this.WriteStr(FormatData);
			}
			else
				this.AllocateSpace(1);
			this.AddingNative();
			this.WriteBool(NativeData);
			this.FFieldIndex++;
		}
		
		/// <summary>
		/// The native bytes come from DoubleToExtendedAsBytes, not from BitConverter's 8-byte
		/// double.
		/// </summary>
		public void  WriteFloatData(String FormatData, [Extended] Double NativeData)
		{
			if (!Equals(FormatData ?? "", ""))
			{
				this.AllocateSpace(FormatData.Length + 4 + 8);
				this.AddingFormatted();
				this.WriteStr(FormatData);
			}
			else
				this.AllocateSpace(8);
			this.AddingNative();
			this.WriteFloat(NativeData);
			this.FFieldIndex++;
		}
		
		public unsafe void  WriteCurrData(String FormatData, Currency NativeData)
		{
			Int32 tmp15 = sizeof(Currency);
			if (!Equals(FormatData ?? "", ""))
			{
				this.AllocateSpace(FormatData.Length + 4 + tmp15);
				this.AddingFormatted();
				this.WriteStr(FormatData);
			}
			else
				this.AllocateSpace(tmp15);
			this.AddingNative();
			this.WriteCurr(NativeData);
			this.FFieldIndex++;
		}
		
		/// <summary>
		/// Writes the same Currency bytes as WriteCurrData.
		/// </summary>
		public unsafe void  WriteBCDData(String FormatData, Currency NativeData)
		{
			Int32 tmp16 = sizeof(Currency);
			if (!Equals(FormatData ?? "", ""))
			{
				this.AllocateSpace(FormatData.Length + 4 + tmp16);
				this.AddingFormatted();
				this.WriteStr(FormatData);
			}
			else
				this.AllocateSpace(tmp16);
			this.AddingNative();
			this.WriteCurr(NativeData);
			this.FFieldIndex++;
		}
		
		public unsafe void  WriteDateTimeData(String FormatData, TDateTime NativeData)
		{
			Int32 tmp17 = sizeof(TDateTime);
			if (!Equals(FormatData ?? "", ""))
			{
				this.AllocateSpace(FormatData.Length + 4 + tmp17);
				this.AddingFormatted();
				this.WriteStr(FormatData);
			}
			else
				this.AllocateSpace(tmp17);
			this.AddingNative();
			this.WriteDateTime(NativeData);
			this.FFieldIndex++;
		}
		
		/// <summary>
		/// Appends a 4-byte length and then Len raw bytes from Buffer, which must hold a byte array
		/// of at least Len bytes. When Len is 0, only the length is written. Blobs never get a
		/// formatted offset.
		/// </summary>
		public void  WriteBlobData(ref object Buffer, Int32 Len)
		{
			this.AllocateSpace(Len + 4);
			this.AddingNative();
			this.WriteLong(Len);
			if (Len > 0)
				this.WriteBuf(Buffer as System.Byte[], Len);
			this.FFieldIndex++;
		}
		[Browsable(false)]
		public Int32 AddPad
		{
			get
			{
				return FAddPad;
			}
			set
			{
				FAddPad = value;
			}
		}
		[Browsable(false)]
		public Int32 FieldCount
		{
			get
			{
				return this.FFieldCount;
			}
		}
		[Browsable(false)]
		public Int32 BufferSize
		{
			get
			{
				return this.GetBufferSize();
			}
		}
		[Browsable(false)]
		public System.IntPtr Buffer
		{
			get
			{
				return this.GetBuffer();
			}
		}
		public void  Free()
		{
			TObjectHelper.Free(this);
		}
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.String ClassName(DLBufferFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(DLBufferFactory Self, [In] System.String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public static ClassRef ClassParent(DLBufferFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(DLBufferFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(DLBufferFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(DLBufferFactory Self, [In] System.String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.String MethodName(DLBufferFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public System.Object FieldAddress([In] System.String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void  Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// BufferSize reports the bytes in use (FRowBufPtr), not the array's capacity.
		/// </summary>
		protected internal System.Int32 GetBufferSize()
		{
			Int32 tmp18 = this.FRowBufPtr;
			return tmp18;
		}
		
		protected internal System.IntPtr GetBuffer()
		{
			IntPtr tmp19 = IntPtr.Zero;
			return tmp19;
		}
		
		/// <summary>
		/// Records the current write position as the native offset in bytes 0-3 of this field's
		/// slot. It is called just before the native value is appended, and BitConverter writes it
		/// in machine byte order.
		/// </summary>
		protected internal void  AddingNative()
		{
			System.Int32 Value = this.FRowBufPtr;
			System.Int32 tmp20 = this.FFieldIndex * 8;
			byte[] tmp21 = System.BitConverter.GetBytes(Value);
			System.Buffer.BlockCopy(tmp21, 0, this.FRowBuf, tmp20, 4);
		}
		
		/// <summary>
		/// Records the current write position as the formatted offset, in bytes 4-7 of the field's
		/// slot.
		/// </summary>
		protected internal void  AddingFormatted()
		{
			System.Int32 Value = this.FRowBufPtr;
			System.Int32 tmp22 = this.FFieldIndex * 8 + 4;
			byte[] tmp23 = System.BitConverter.GetBytes(Value);
			System.Buffer.BlockCopy(tmp23, 0, this.FRowBuf, tmp22, 4);
		}
		
		/// <summary>
		/// Grows the array only when the pending write would pass its end; the new size is the
		/// in-use bytes plus AddSize plus AddPad. Example: size 4096, FRowBufPtr 4000 and AddSize
		/// 200 give 8296 bytes. Only the first FRowBufPtr bytes are copied, which covers the slot
		/// table and all data because Init writes the table before any field.
		/// </summary>
		protected internal void  AllocateSpace(System.Int32 AddSize)
		{
			Int32 NewSize;
			System.Byte[] NewBuf = null;
			if (this.FRowBufPtr + AddSize > this.FRowBufSize)
			{
				NewSize = this.FRowBufPtr + AddSize + this.FAddPad;
				System.Byte[] tmp24 = NewBuf;
				Int32 tmp25 = NewSize;
				System.Byte[] tmp26 = tmp24;
				Int32 tmp27 = 0;
				if (tmp25 >= 0)
					tmp27 = tmp25;
				System.Byte[] tmps2 = new System.Byte[ tmp27];
				System.Byte[] tmp28 = tmps2;
				if (tmp25 > 0 && tmp26 != null)
				{
					Int32 tmp29 = 0;
					if ((tmp29 = tmp26.Length) > tmp25)
						tmp29 = tmp25;
					if (tmp29 > 0)
						System.Array.Copy(tmp26, tmp28, tmp29);
				}
				NewBuf = tmps2;
				System.Buffer.BlockCopy(this.FRowBuf, 0, NewBuf, 0, this.FRowBufPtr);
				TDLBuffer __with2 = this;
				System.Byte[] tmp30 = __with2.FRowBuf;
				System.Byte[] tmp31 = new System.Byte[0];
				System.Byte[] tmp32 = tmp30;
				System.Byte[] tmp33 = tmp31;
				if (tmp32 != null)
				{
					Int32 tmp34 = 0;
					if ((tmp34 = tmp32.Length) > 0)
						tmp34 = 0;
					if (tmp34 > 0)
						System.Array.Copy(tmp32, tmp33, tmp34);
				}
				__with2.FRowBuf = tmp31;
				this.FRowBuf = NewBuf;
				this.FRowBufSize = NewSize;
			}
		}
		
		/// <summary>
		/// Writes a string as tagged parts: Int32 tag 2 with a byte count and the UTF-16 bytes,
		/// then tag 1 with a byte count and the Encoding.Default bytes, then tag 0 to end. With a
		/// single-byte default encoding, "ab" takes 4+4+4+4+4+2+4 = 26 bytes. Value must not be
		/// null.
		/// </summary>
		protected internal void  WriteStr(System.String Value)
		{
			Int32 Len;
			Encoding AnsiEnc = Encoding.Default; 
			Encoding UniEnc = Encoding.Unicode;
			
			this.WriteLong(2);
			System.Byte[] b = UniEnc.GetBytes(Value);

			b = UniEnc.GetBytes(Value);
			Len = b != null ? b.Length : 0;
			this.WriteLong(Len);
			if (Len > 0)
				this.WriteBuf(b, Len);
			
			this.WriteLong(1);
			b = AnsiEnc.GetBytes(Value);
			Len = b != null ? b.Length : 0;
			this.WriteLong(Len);
			if (Len > 0)
				this.WriteBuf(b, Len);
			this.WriteLong(0);
		}
		
		/// <summary>
		/// Int32, Int64 and bool values are appended as BitConverter bytes (4, 8 and 1 bytes) in
		/// machine byte order.
		/// </summary>
		protected internal void  WriteLong(System.Int32 Value)
		{
			this.WriteBuf(System.BitConverter.GetBytes(Value));
		}
		
		protected internal void  WriteInt64(System.Int64 Value)
		{
			this.WriteBuf(System.BitConverter.GetBytes(Value));
		}
		
		protected internal void  WriteBool(System.Boolean Value)
		{
			this.WriteBuf(System.BitConverter.GetBytes(Value));
		}
		
		protected internal void  WriteFloat([Extended] System.Double Value)
		{
			byte[] b = Elrevia.Delphi.Units.System.DoubleToExtendedAsBytes(Value);
			this.WriteBuf(b);
		}
		
		protected internal void  WriteCurr(Currency Value)
		{
			System.Byte[] b = Currency.ToBytes(Value);
			this.WriteBuf(b);
		}
		
		protected internal void  WriteDateTime(TDateTime Value)
		{
			System.Byte[] b = TDateTime.ToBytes(Value);
			this.WriteBuf(b);
		}
		
		/// <summary>
		/// Every append goes through here. It grows the array if needed, copies Len bytes at
		/// FRowBufPtr and advances FRowBufPtr by Len.
		/// </summary>
		protected internal void  WriteBuf(System.Byte[] Buffer, System.Int32 Len)
		{
			this.AllocateSpace(Len);
			System.Buffer.BlockCopy(Buffer, 0, this.FRowBuf, this.FRowBufPtr, Len);
			this.FRowBufPtr += Len;
		}
		
		protected internal void  WriteBuf(System.Byte[] Buffer)
		{
			this.WriteBuf(Buffer, (Buffer != null) ? Buffer.Length : 0);
		}
	}
}
