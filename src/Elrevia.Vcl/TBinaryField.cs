/*
 * Gives database fields that hold raw bytes their conversions. Strings become bytes padded or cut
 * to Size, the byte array serves as the variant value, and setting the text is refused. A nested
 * factory rejects a size of 0 and creates instances for an owner component.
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
  public partial class TBinaryField : Elrevia.Vcl.TField {

    /// <summary>
    /// Copies exactly DataSize bytes one at a time, so both pointers must address at least that
    /// many bytes.
    /// </summary>
    protected internal override void CopyData(IntPtr Source, IntPtr Dest) {
      for (int I = 0; I < DataSize; ++I) {
        Marshal.WriteByte(Dest, I, Marshal.ReadByte(Source, I));
      }
    }

    protected internal override string GetAsString() {
      string Result;
      byte[] B = GetAsByteArray();
      // A null or zero-length array yields an empty string instead of going through StringOf.
      if ((B == null ? 0 : B.Length) == 0) {
        Result = "";
      }
      else {
        Result = Elrevia.Delphi.Units.System.StringOf(B);
      }
      return Result;
    }

    protected internal override void GetText(ref string Text, bool DisplayText) {
      // Calls TField's GetAsString, not the override above, so the displayed text skips the
      // StringOf conversion.
      Text = base.GetAsString();
    }

    [return: Variant]
    protected internal override object GetAsVariant() {
      object Result = GetAsByteArray();
      return Result;
    }

    protected internal override void SetAsString([In] string Value) {
      // A 0 from comparing Value with the empty literal clears the field instead of storing bytes.
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") == 0) {
        Clear();
      }
      else {
        byte[] B = Elrevia.Delphi.Units.System.BytesOf(Value);
        if ((B == null ? 0 : B.Length) != this.Size) {
          byte[] BG = ((B == null) ? new byte[0] : B);
          byte[] B2;
          // The loop body never runs. Its initializer allocates Size bytes and copies what fits,
          // so with Size 16 a 3-byte value gains 13 zero bytes and a 20-byte value loses its last
          // 4.
          for (B2 = new byte[this.Size], Array.Copy(BG, 0, B2, 0, Math.Min(BG.Length, B2.Length)); false; )
            ;
          B = B2;
        }
        SetAsByteArray(B);
      }
    }

    protected internal override void SetText([In] string Value) {
      throw AccessError("Text");
    }

    protected internal override void SetVarValue([In] [Variant] object Value) {
      // A variant array is passed on through `as byte[]`. Anything else raises the
      // invalid-byte-array error naming DisplayName.
      if (Elrevia.Vcl.Units.Variants.VarIsArray(Value)) {
        SetAsByteArray(Value as byte[]);
      }
      else {
        Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SInvalidVarByteArray"), new object[] {
            DisplayName
          }, null);
      }
    }

    public TBinaryField(Component AOwner) : base(AOwner) {
    }

    [DefaultValue(16)]
    [Browsable(true)]
    public new int Size {
      get {
        int Result = base.Size;
        return Result;
      }
      set {
        base.Size = value;
      }
    }

    #region Bridge/Metadata code

    static TBinaryField() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
    }

    [CLSCompliant(false), ComVisible(false)]
    public partial class BinaryFieldFactory : Elrevia.Vcl.TField.FieldClass {

      public BinaryFieldFactory() {
        this.FInstanceTypeHandle = typeof(Elrevia.Vcl.TBinaryField).TypeHandle;
        this.FClassParent = Elrevia.Vcl.TField.FieldClass.ey;
      }

      static BinaryFieldFactory() {
        ga = new BinaryFieldFactory();
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TBinaryField).TypeHandle);
      }

      protected internal override void CheckTypeSize(int Value) {
        // A binary field needs a nonzero size: 0 raises the invalid-field-size database error, and
        // any other value is accepted here.
        if (Value == 0) {
          Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SInvalidFieldSize"), null);
        }
      }

      public override object CreateField(System.ComponentModel.Component AOwner) {
        object Result = (object)new TBinaryField(AOwner);
        return Result;
      }
    }

    #endregion Bridge/Metadata code
  }
}
