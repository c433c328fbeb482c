/*
 * Reads and writes the field's contents through a blob stream that the dataset creates for this
 * field. The text is converted to and from bytes with the wide-string helpers. Each stream is
 * freed in a finally block, so a failed read or write still releases it. For far-east locales,
 * character validation also accepts any character above code 255 that the base check rejects. A
 * nested factory, chained to the blob-field factory as its parent, creates these fields for an
 * owner.
 */
namespace Elrevia.Vcl
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Drawing;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Text;

  using Elrevia.Delphi;
  using Elrevia.Vcl.Design;
  using Elrevia.Vcl.Units;

  /// <summary>
  /// TWideMemoField is a descendant of TBlobField and used for <em>long</em> Unicode (wide)
  /// character strings.
  /// </summary>
  [TUnitName("Elrevia.Vcl.Db")]
  public class TWideMemoField: TBlobField
  {
      internal override void SaveToStrings(TStrings Strings)
      {
          // The stream is opened for reading, and the strings load it decoded as UTF-16
          // little-endian.
          TStream stream = DataSet.CreateBlobStream(this, TBlobStreamMode.bmRead);
          try
            {
                Strings.LoadFromStream(stream, Encoding.Unicode);
            }
          finally
            {
                stream.Free();
            }
      }

      protected internal override String GetAsString()
      {
          TStream stream = DataSet.CreateBlobStream(this, TBlobStreamMode.bmRead);
          String result;
          try
            {
              // The stream size is narrowed to Int32, and a negative result allocates an empty
              // buffer.
              Int32 size = (Int32)stream.Size;
              Byte[] bytes = new Byte[size < 0 ? 0 : size];
              stream.ReadBuffer(bytes, size);
              // The bytes read from the blob become the returned string through the wide-string
              // conversion.
              result = Elrevia.Delphi.Units.System.WideStringOf(bytes);
            }
          finally
            {
              stream.Free();
            }
          return result;
      }

      protected internal override void SetAsString([In] String Value)
      {
          // The blob is opened in write mode, and the encoded string becomes its content.
          TStream stream = DataSet.CreateBlobStream(this, TBlobStreamMode.bmWrite);
          try
            {
              Byte[] array = Elrevia.Delphi.Units.System.WideBytesOf(Value);
              // When the conversion yields null, the length passed is 0, so no bytes are written.
              stream.WriteBuffer(array, array != null ? array.Length : 0);
            }
          finally
            {
              stream.Free();
            }
      }

      public TWideMemoField(Component AOwner):
        base(AOwner)
      {
          SetDataType(TFieldType.ftWideMemo);
      }

      public override Boolean IsValidChar(Char InputChar)
      {
          Boolean result;
          result = base.IsValidChar(InputChar);
          // The wider check applies only when the base check rejects the character; for example,
          // code 19968 is above 255, so it is accepted in a far-east locale.
          if (!result && Elrevia.Vcl.Units.SysUtils.SysLocale.FarEast)
              result = (Int64)InputChar > (Int64)255;
          return result;
      }

      static TWideMemoField()
      {
          RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
      }

      [CLSCompliant(false)]
      [ComVisible(false)]
      public class WideMemoFieldFactory : TBlobField.BlobFieldFactory
      {
          public static WideMemoFieldFactory WideMemoFieldClassRef;
          public WideMemoFieldFactory()
          {
              FInstanceTypeHandle = typeof(TWideMemoField).TypeHandle;
              FClassParent = TBlobField.BlobFieldFactory.BlobFieldClassRef;
          }

          static WideMemoFieldFactory()
          {
              // The shared factory instance exists before the field class's static setup, and
              // through it the Db unit's setup, runs.
              WideMemoFieldClassRef = new TWideMemoField.WideMemoFieldFactory();
              RuntimeHelpers.RunClassConstructor(typeof(TWideMemoField).TypeHandle);
          }

          public override object CreateInstance(Component AOwner)
          {
              return new TWideMemoField(AOwner);
          }
      }
  }
}
