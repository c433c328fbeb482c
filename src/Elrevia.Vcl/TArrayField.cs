/*
 * Defines an array-typed dataset field whose size defaults to 10, cannot be changed while the
 * dataset is active, and is handed to the owned field list as the sparse-field count during
 * binding when the dataset uses sparse arrays. A nested factory, chained to the object-field
 * factory as its parent, creates these fields for an owner.
 */
namespace Elrevia.Vcl
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Drawing;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  using Elrevia.Delphi;
  using Elrevia.Vcl.Design;
  using Elrevia.Vcl.Units;

  [TUnitName("Elrevia.Vcl.Db")]
  public class TArrayField : TObjectField
  {
      protected internal override void Bind(bool Binding)
      {
        base.Bind(Binding);
        // This runs after the base binding, for both binding and unbinding, and only when the
        // dataset reports sparse arrays.
        if (DataSet.SparseArrays)
          FFields.FSparseFields = FSize;
      }

      protected internal override void SetSize(int Value)
      {
          // The activity check runs before the assignment, so FSize is only stored once the check
          // returns.
          CheckInactive();
          FSize = Value;
      }

      public TArrayField(Component AOwner):
        base(AOwner)
      {
          SetDataType(TFieldType.ftArray);
          // A new array field starts with room for 10 elements.
          Size = 10;
      }

      [Browsable(false)]
      public int Size
      {
          get{ return base.Size; }
          set{ base.Size = value;}
      }

      static TArrayField()
      {
          RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
      }

      [CLSCompliant(false)]
      [ComVisible(false)]
      public class ArrayFieldFactory : TObjectField.ObjectFieldFactory
      {
          public static ArrayFieldFactory ArrayFieldClassRef;
          public ArrayFieldFactory()
          {
              FInstanceTypeHandle = typeof(TArrayField).TypeHandle;
              FClassParent = TObjectField.ObjectFieldFactory.ObjectFieldClassRef;
          }

          static ArrayFieldFactory()
          {
              ArrayFieldClassRef = new TArrayField.ArrayFieldFactory();
              RuntimeHelpers.RunClassConstructor(typeof(TArrayField).TypeHandle);
          }

          public override object CreateInstance(Component AOwner)
          {
              return new TArrayField(AOwner);
          }
      }
  }
}
