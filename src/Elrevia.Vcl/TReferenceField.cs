/*
 * Defines a reference-typed dataset field whose value is read and written as a byte array and
 * whose data size is two bytes larger than its declared size. It also carries a settable
 * referenced table name. When assigned a dataset, it takes that dataset's first field as the
 * source. A nested factory, chained to the dataset-field factory as its parent, creates these
 * fields for an owner.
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
  public partial class TReferenceField : TDataSetField
  {
      /// <summary>
      /// It starts as an empty string, so the property reads as empty rather than null until
      /// something else is set.
      /// </summary>
      internal string FReferenceTableName = "";

      [return: Variant]
      protected internal override object GetAsVariant()
      {
          // The variant form is simply the field's current bytes.
          return VariantHelper.op_Implicit(GetAsByteArray());
      }

      protected internal override int GetDataSize()
      {
          // The stored data takes two bytes beyond the declared size; for example, a Size of 10
          // gives a data size of 12.
          return FSize + 2;
      }

      protected internal override void SetVarValue([In] [Variant] object Value)
      {
          // Only a byte[] is stored; any other variant goes to DatabaseErrorFmt with the
          // invalid-byte-array message and the field's display name.
          if (Value is byte[])
            SetAsByteArray(Value as byte[]);
          else
            Elrevia.Vcl.Units.Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidVarByteArray"), new object[] { DisplayName }, null);
      }

      public TReferenceField(Component AOwner):
        base(AOwner)
      {
          SetDataType(TFieldType.ftReference);
      }

      public override void Assign(MarshalByRefObject Source)
      {
          // A dataset source is reduced to Fields[0], so that dataset needs at least one field;
          // any other source passes to the base assignment unchanged.
          if (Source is TDataSet)
            base.Assign((Source as TDataSet).Fields[0]);
          else
            base.Assign(Source);
      }

      [Browsable(true)]
      public string ReferenceTableName
      {
          get{ return FReferenceTableName; }
          set{ FReferenceTableName = value;}
      }

      /// <summary>
      /// The designer treats 0 as this field's default size and shows the property.
      /// </summary>
      [DefaultValue(0)]
      [Browsable(true)]
      public int Size
      {
          get{ return base.Size; }
          set{ base.Size = value;}
      }

      static TReferenceField()
      {
          RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
      }

      [ComVisible(false)]
      [CLSCompliant(false)]
      public class ReferenceFieldFactory : TDataSetField.DataSetFieldFactory
      {
          public static ReferenceFieldFactory ReferenceFieldClassRef;
          public ReferenceFieldFactory()
          {
              FInstanceTypeHandle = typeof(TReferenceField).TypeHandle;
              FClassParent = TDataSetField.DataSetFieldFactory.DataSetFieldClassRef;
          }

          static ReferenceFieldFactory()
          {
              // The shared factory instance is created before the field class's static setup runs.
              ReferenceFieldClassRef = new TReferenceField.ReferenceFieldFactory();
              RuntimeHelpers.RunClassConstructor(typeof(TReferenceField).TypeHandle);
          }

          public override object CreateInstance(Component AOwner)
          {
              return new TReferenceField(AOwner);
          }
      }
  }
}
