/*
 * Defines a graphic-typed blob field that stores an assigned graphic as the bytes the graphic
 * saves to a stream; any other source goes to the blob field's own assignment. A nested factory,
 * chained to the blob-field factory as its parent, creates these fields for an owner. Its static
 * constructor makes the one shared factory instance before running the field class's static setup,
 * which in turn runs the Db unit's static setup.
 */
namespace Elrevia.Vcl
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  using Elrevia.Delphi;
  using Elrevia.Vcl.Design;
  using Elrevia.Vcl.Units;

  [TUnitName("Elrevia.Vcl.Db")]
  public class TGraphicField : TBlobField
  {
      public TGraphicField(Component AOwner):
        base(AOwner)
      {
          SetDataType(TFieldType.ftGraphic);
      }

      /// <summary>A graphic (the picture of a bitmap) is stored as the field's data, in its own format.</summary>
      public override void Assign(MarshalByRefObject Source)
      {
          TGraphic graphic = Source as TGraphic;
          if (graphic != null)
          {
              // The graphic writes itself into an in-memory stream, and the whole buffer becomes
              // the field's byte content.
              var data = new System.IO.MemoryStream();
              graphic.SaveToStream(data);
              SetAsByteArray(data.ToArray());
              // Returning here keeps the base assignment from also handling a graphic source.
              return;
          }
          base.Assign(Source);
      }

      static TGraphicField()
      {
          RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
      }

      [CLSCompliant(false)]
      [ComVisible(false)]
      public class GraphicFieldFactory : TBlobField.BlobFieldFactory
      {
          public static GraphicFieldFactory GraphicFieldClassRef;
          public GraphicFieldFactory()
          {
              FInstanceTypeHandle = typeof(TGraphicField).TypeHandle;
              FClassParent = TBlobField.BlobFieldFactory.BlobFieldClassRef;
          }

          static GraphicFieldFactory()
          {
              GraphicFieldClassRef = new TGraphicField.GraphicFieldFactory();
              RuntimeHelpers.RunClassConstructor(typeof(TGraphicField).TypeHandle);
          }

          public override object CreateInstance(Component AOwner)
          {
              return new TGraphicField(AOwner);
          }
      }
  }
}
