using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The base of the data packet writers (Provider.TCustomPacketWriter): it holds the DSIntf
	/// writer and adds attributes to the packet in the engine's typed form.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Provider")]
	public class TCustomPacketWriter
	{
		internal IDSWriter FIDSWriter;

		public TCustomPacketWriter()
		{
		}

		protected internal IDSWriter DSWriter { get { return FIDSWriter; } }

		protected internal void SetDSWriter(IDSWriter Value)
		{
			FIDSWriter = Value;
		}

		protected internal void Check(ushort Status)
		{
			if (Status == 0) return;
			IntPtr buffer = Marshal.AllocHGlobal(2048);
			string message;
			try
			{
				FIDSWriter.GetErrorString(Status, buffer);
				message = Marshal.PtrToStringAnsi(buffer);
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
			throw new EDSWriter(message, Status);
		}

		/// <summary>
		/// Adds a packet or column attribute. The type word carries the type code in its high word
		/// and the length in its low word (bit 31 marks attributes kept in the delta); byte arrays
		/// go with a 4-byte length prefix and strings with a closing zero, as the client datasets
		/// read them back.
		/// </summary>
		protected internal void AddAttribute(TPcktAttrArea Area, string ParamName, [OleVariant] object Value, bool IncludeInDelta)
		{
			int varType = Variants.VarType(Value) & 0xFFF;
			uint type;
			byte[] data;
			if (Variants.VarIsArray(Value) && Variants.VarArrayElementsType(Value) == 17)
			{
				byte[] bytes = (byte[])Value;
				type = 11;
				data = new byte[bytes.Length + 4];
				BitConverter.GetBytes(bytes.Length).CopyTo(data, 0);
				bytes.CopyTo(data, 4);
			}
			else if (Variants.VarIsArray(Value))
			{
				Array values = (Array)Value;
				type = (uint)DBClient.ParamTypeFromVarType(Variants.VarArrayElementsType(Value));
				int size = DBClient.ParamLenFromVarType(Variants.VarArrayElementsType(Value));
				data = new byte[values.Length * size];
				IntPtr item = Marshal.AllocHGlobal(Math.Max(size, 1));
				try
				{
					for (int i = 0; i < values.Length; i++)
					{
						DBClient.WriteVariantToPointer(values.GetValue(i + values.GetLowerBound(0)), Variants.VarArrayElementsType(Value), item);
						Marshal.Copy(item, data, i * size, size);
					}
				}
				finally
				{
					Marshal.FreeHGlobal(item);
				}
				type |= 0x10;
			}
			else if (varType == 8)
			{
				byte[] bytes = Elrevia.Delphi.Units.System.BytesOf(Convert.ToString(Value));
				type = 9;
				data = new byte[(bytes != null ? bytes.Length : 0) + 1];
				if (bytes != null) bytes.CopyTo(data, 0);
			}
			else
			{
				type = (uint)DBClient.ParamTypeFromVarType(varType);
				int size = DBClient.ParamLenFromVarType(varType);
				data = new byte[size];
				IntPtr p = Marshal.AllocHGlobal(Math.Max(size, 1));
				try
				{
					if (!DBClient.WriteVariantToPointer(Value, varType, p))
						Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof(MidConst), "Elrevia.Vcl.MidConst:SInvalidOptParamType"), null);
					Marshal.Copy(p, data, 0, size);
				}
				finally
				{
					Marshal.FreeHGlobal(p);
				}
			}
			uint attrType = type << 16 | (uint)(data.Length & 0xFFFF);
			if (IncludeInDelta) attrType |= 0x80000000u;
			IntPtr name = Marshal.StringToHGlobalAnsi(ParamName);
			IntPtr value = Marshal.AllocHGlobal(Math.Max(data.Length, 1));
			try
			{
				Marshal.Copy(data, 0, value, data.Length);
				Check(FIDSWriter.AddAttribute(Area, name, attrType, (uint)data.Length, value));
			}
			finally
			{
				Marshal.FreeHGlobal(value);
				Marshal.FreeHGlobal(name);
			}
		}

		protected internal bool Disposed_;

		public virtual void Dispose()
		{
			Disposed_ = true;
			FIDSWriter = null;
		}

		public void Free()
		{
			Dispose();
		}
	}
}
