/*
 * Stores variable-length byte values in a buffer of Size plus 2 bytes and keeps the length of the
 * last assigned array in FActualSize, so reads return only that many bytes. Writes whose length
 * equals the full data size go straight to the dataset, directly for managed datasets or through a
 * temporary unmanaged buffer otherwise. Other lengths take the inherited path.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
  [TUnitName("Elrevia.Vcl.Db")]
  public partial class TVarBytesField : Elrevia.Vcl.TBytesField {
    /// <summary>
    /// Holds the length of the last byte array assigned: 0 for null, and -1 until one is assigned.
    /// GetAsByteArray clamps it before use.
    /// </summary>
    internal int FActualSize;


    protected internal override int GetDataSize() {
      // Adds two bytes beyond Size, so Size 16 gives a DataSize of 18.
      int Result = Size + 2;
      return Result;
    }

    protected internal override void SetAsByteArray([In] byte[] Value) {
      FActualSize = (Value == null) ? 0 : Value.Length;
      if (FActualSize == DataSize) {
        if (DataSet.IsManaged) {
          SetData((object)Value, true);
        }
        else {
          // The temporary buffer is freed in finally even if SetData throws.
          IntPtr Buffer = Marshal.AllocHGlobal(DataSize);
          try {
            Marshal.Copy(Value, 0, Buffer, DataSize);
            SetData(Buffer, true);
          }
          finally {
            Marshal.FreeHGlobal(Buffer);
          }
        }
      }
      else {
        base.SetAsByteArray(Value);
      }
    }

    protected internal override byte[] GetAsByteArray() {
      byte[] Result = null;
      // Managed datasets hand back the stored object, which is cast to byte[] without any trimming
      // to FActualSize.
      if (IsManaged) {
        object V;
        GetData(out V, true);
        Result = ((byte[])V);
      }
      else {
        IntPtr Buffer = Marshal.AllocHGlobal(DataSize);
        try {
          // When there is no data, the result is a zero-length array.
          if (!GetData(Buffer, false)) {
            byte[] resultG = ((Result == null) ? new byte[0] : Result);
            byte[] res;
            for (res = new byte[resultG.Length], Array.Copy(resultG, 0, res, 0, Math.Min(resultG.Length, res.Length)); false; )
              ;
            Result = res;
          }
          else {
            // -1 is the constructor's marker for "length not yet known"; it then falls back to the
            // whole buffer, so all DataSize bytes are copied. A length over DataSize, left by a
            // longer value assigned earlier, is cut to DataSize the same way.
            if (FActualSize == -1 || FActualSize > DataSize) {
              FActualSize = DataSize;
            }
            byte[] resultG = (Result == null) ? new byte[FActualSize] : Result;
            byte[] res;
            for (res = new byte[Math.Max(FActualSize, 0)], Array.Copy(resultG, 0, res, 0, Math.Min(resultG.Length, res.Length)); false; )
              ;
            Result = res;
            // Only the first FActualSize bytes are copied. With DataSize 18 and a 5-byte value
            // last assigned, the result has 5 bytes.
            Marshal.Copy(Buffer, Result, 0, FActualSize);
          }
        }
        finally {
          Marshal.FreeHGlobal(Buffer);
        }
      }
      return Result;
    }

    public TVarBytesField(Component AOwner) : base(AOwner) {
      SetDataType(TFieldType.ftVarBytes);
      this.Size = 16;
      // Set after the base constructors have run, so a read before any assignment returns the
      // whole buffer.
      FActualSize = -1;
    }

    #region Bridge/Metadata code

    static TVarBytesField() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
    }

    [CLSCompliant(false), ComVisible(false)]
    public partial class VarBytesFieldFactory : Elrevia.Vcl.TBytesField.BytesFieldFactory {

      public VarBytesFieldFactory() {
        this.FInstanceTypeHandle = typeof(Elrevia.Vcl.TVarBytesField).TypeHandle;
        this.FClassParent = Elrevia.Vcl.TBytesField.BytesFieldFactory.fz;
      }

      static VarBytesFieldFactory() {
        fy = new VarBytesFieldFactory();
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TVarBytesField).TypeHandle);
      }

      public override object CreateField(System.ComponentModel.Component AOwner) {
        object Result = (object)new TVarBytesField(AOwner);
        return Result;
      }
    }

    #endregion Bridge/Metadata code
  }
}
