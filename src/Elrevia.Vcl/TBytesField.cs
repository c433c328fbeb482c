/*
 * Defines a fixed-length byte field whose stored data size equals Size. New instances are typed
 * ftBytes with a Size of 16, and its factory chains to the binary field factory.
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
  public partial class TBytesField : Elrevia.Vcl.TBinaryField {

    /// <summary>
    /// No length prefix is stored, so a Size of 16 reserves exactly 16 bytes, whereas
    /// TVarBytesField adds 2 to this.
    /// </summary>
    protected internal override int GetDataSize() {
      int Result = Size;
      return Result;
    }

    public TBytesField(Component AOwner) : base(AOwner) {
      SetDataType(TFieldType.ftBytes);
      this.Size = 16;
    }

    #region Bridge/Metadata code

    static TBytesField() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
    }

    [CLSCompliant(false), ComVisible(false)]
    public partial class BytesFieldFactory : Elrevia.Vcl.TBinaryField.BinaryFieldFactory {

      public BytesFieldFactory() {
        this.FInstanceTypeHandle = typeof(Elrevia.Vcl.TBytesField).TypeHandle;
        // The parent is the binary factory instance created in BinaryFieldFactory's static
        // constructor.
        this.FClassParent = Elrevia.Vcl.TBinaryField.BinaryFieldFactory.ga;
      }

      static BytesFieldFactory() {
        fz = new BytesFieldFactory();
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TBytesField).TypeHandle);
      }

      public override object CreateField(System.ComponentModel.Component AOwner) {
        object Result = (object)new TBytesField(AOwner);
        return Result;
      }
    }

    #endregion Bridge/Metadata code
  }
}
