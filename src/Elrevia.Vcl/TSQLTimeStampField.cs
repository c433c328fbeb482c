/*
 * Defines a timestamp field that keeps its value as a TSQLTimeStamp record. Every getter goes
 * through GetValue, which reads the record either as a boxed object or by marshaling it out of a
 * temporary unmanaged buffer. Every setter ends in SetAsSQLTimeStamp, which writes the record back
 * the same two ways. Date-time, float and string values are converted to and from the record. A
 * zero date-time, a zero float and an empty string clear the field instead of being stored. A
 * nested factory, chained to the base field factory, creates these fields for an owner.
 */
namespace Elrevia.Vcl {
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Elrevia.Delphi;
  using Elrevia.Vcl.Design;
  using Elrevia.Vcl.Units;

  [TUnitName("Elrevia.Vcl.Db")]
  public partial class TSQLTimeStampField : TField
  {
      /// <summary>
      /// Returns whether data was present, and overwrites Value only in that case, so callers keep
      /// their own default when it is false.
      /// </summary>
      internal bool GetValue(ref TSQLTimeStamp Value)
      {
        if (IsManaged)
          {
            object @object;
            Boolean result;
            result = GetData(out @object, true);
            if (result)
              Value = TSQLTimeStamp.op_Implicit(@object);
            return result;
          }
        else
          {
            IntPtr intPtr;
            Boolean result;
            // The buffer is sized to the record, and the finally block frees it even if GetData
            // throws.
            intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TSQLTimeStamp)));
            try
              {
                result = GetData(intPtr, false);
                if (result)
                  Value = (TSQLTimeStamp)Marshal.PtrToStructure(intPtr, typeof(TSQLTimeStamp));
                return result;
              }
            finally
              {
                Marshal.FreeHGlobal(intPtr);
              }
          }
      }

      internal void SetDisplayFormat([In] string Value)
      {
          // Null and empty are treated as equal, so switching between them neither stores anything
          // nor raises a property-change notification.
          if ((FDisplayFormat ?? "") != (Value ?? ""))
            {
              FDisplayFormat = Value;
              PropertyChanged(false);
            }
      }

      protected internal override void CopyData(IntPtr Source, IntPtr Dest)
      {
          Int32 index;

          Int32 start = 0;
          // With a record of n bytes, last starts at n - 1 and is bumped to n, so the loop copies
          // indexes 0 through n - 1. The if check keeps the do-while from running at all when the
          // size is zero.
          Int32 last = Marshal.SizeOf(typeof(TSQLTimeStamp)) - 1;
          index = start;
          if (last >= index)
            {
              last++;
              do
                {
                  Marshal.WriteByte(Dest, index, Marshal.ReadByte(Source, index));
                  index++;
                } while (index != last);
            }
      }

      protected internal override TSQLTimeStamp GetAsSqlTimeStamp()
      {
          TSQLTimeStamp result = default(TSQLTimeStamp);
          // With no data present, the result is an empty timestamp rather than the default record.
          if (!GetValue(ref result))
              result = TSQLTimeStamp.Empty();
          return result;
      }

      protected internal override  TDateTime GetAsDateTime()
      {
          TDateTime result;
          TSQLTimeStamp value = default(TSQLTimeStamp);
          // A missing value reads as the zero date-time, which the setter below also maps back to
          // clearing.
          if (GetValue(ref value))
              result =  (TDateTime)value;
          else
              result = (TDateTime)0.0;
          return result;
      }

      protected internal override double GetAsFloat()
      {
          return ((double)GetAsDateTime());
      }

      protected internal override String GetAsString()
      {
          String result = default(String);
          GetText(ref result, false);
          return result;
      }

      [return: Variant]
      protected internal override object GetAsVariant()
      {
          object result;
          TSQLTimeStamp timeStamp = default(TSQLTimeStamp);
          if (GetValue(ref timeStamp))
              result = Elrevia.Vcl.Units.SqlTimSt.VarSQLTimeStampCreate(timeStamp);
          else
              result = Elrevia.Vcl.Units.Variants.Null();
          return result;
      }

      protected internal override unsafe Int32 GetDataSize()
      {
          return (Int32)sizeof(TSQLTimeStamp);
      }

      protected internal override Int32 GetDefaultWidth()
      {
          // The default width is twice the data size plus two; for example, a 16-byte data size
          // gives a width of 34.
          return ((DataSize << 1) + 2);
      }

      protected internal override void GetText(ref String Text, Boolean DisplayText)
      {
          String result;
          TSQLTimeStamp timeStamp = default(TSQLTimeStamp);
          if (GetValue(ref timeStamp))
            {
              // The display format is used only for display text, and only when it is non-empty;
              // all other cases format with an empty format string.
              result = (DisplayText && !string.IsNullOrEmpty(FDisplayFormat)) ? FDisplayFormat : "";
              Text = timeStamp.ToString(result);
            }
          else
              Text = "";
      }

      protected internal override void SetAsSQLTimeStamp([In] TSQLTimeStamp Value)
      {
          // Managed datasets take the record boxed. Otherwise the record is marshaled into a
          // temporary unmanaged buffer, which is freed in the finally block.
          if (DataSet.IsManaged)
            SetData((object)Value, true);
          else
            {
              IntPtr intPtr;
              intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TSQLTimeStamp)));
              try
                {
                  Marshal.StructureToPtr((object)Value, intPtr, false);
                  SetData(intPtr, false);
                }
              finally
                {
                  Marshal.FreeHGlobal(intPtr);
                }
            }
      }

      protected internal override void SetAsDateTime(TDateTime Value)
      {
          // A zero date-time clears the field, so SetAsFloat(0.0) also clears it instead of
          // storing a timestamp.
          if (Value == (TDateTime)0.0)
              Clear();
          else
              SetAsSQLTimeStamp((TSQLTimeStamp)Value);
      }

      protected internal override void SetAsFloat(Double Value)
      {
          SetAsDateTime((TDateTime)Value);
      }

      protected internal override void SetAsString([In] String Value)
      {
          // A null or empty string clears the field; any other text must parse as a timestamp.
          if (string.IsNullOrEmpty(Value))
              Clear();
          else
              SetAsSQLTimeStamp(TSQLTimeStamp.Parse(Value));
      }

      protected internal override void SetVarValue([In] [Variant] object Value)
      {
          // An unassigned variant is reported through DatabaseError with the unassigned-variant
          // message before conversion.
          if (Elrevia.Vcl.Units.Variants.VarIsClear(Value))
              Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SUnassignedVar"), null);
          SetAsSQLTimeStamp(TSQLTimeStamp.op_Implicit(Value));
      }

      public TSQLTimeStampField(Component AOwner):
        base(AOwner){
          SetDataType(TFieldType.ftTimeStamp);
      }

      [Browsable(false)]
      public TSQLTimeStamp Value {
          // The value is read through GetAsSqlTimeStamp, so a field with no data yields an empty
          // timestamp.
          get { return GetAsSqlTimeStamp(); }
          [param: In]
          set { SetAsSQLTimeStamp(value); }
      }

      [Browsable(true)]
      public String DisplayFormat {
          get { return FDisplayFormat; }
          [param: In]
          set { SetDisplayFormat(value); }
      }

      [Browsable(true)]
      [TEditMask]
      public String EditMask {
          [return: TEditMask]
          get { return base.EditMask; }
          [param: In]
          [param: TEditMask]
          set { base.EditMask = value; }
      }

      static TSQLTimeStampField()
      {
          RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
      }

      [ComVisible(false)]
      [CLSCompliant(false)]
      public class SqlTimeStampFieldFactory : TField.FieldClass
      {
          public static SqlTimeStampFieldFactory SqlTimeStampFieldClassRef;
          public SqlTimeStampFieldFactory()
          {
              FInstanceTypeHandle = typeof(TSQLTimeStampField).TypeHandle;
              FClassParent = TField.FieldClass.FieldClassRef;
          }

          static SqlTimeStampFieldFactory()
          {
              SqlTimeStampFieldClassRef = new TSQLTimeStampField.SqlTimeStampFieldFactory();
              RuntimeHelpers.RunClassConstructor(typeof(TSQLTimeStampField).TypeHandle);
          }

          public override object CreateInstance(Component AOwner)
          {
              return new TSQLTimeStampField(AOwner);
          }
      }
  }
}
