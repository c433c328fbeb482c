/*
 * Defines report image controls: an abstract base that picks an image source and fits it to the
 * control bounds, a graphic layer that holds an embedded image plus a temporary loaded one, bitmap
 * and metafile leaves, and a plain mail-merge item with persistence forwarding. To print, the base
 * loads a temporary image from the bound data field, which holds a file name or blob, or else from
 * FileLink. It then narrows the target rectangle according to MatchSide and draws through
 * PrintImage; painting does the same from FileLink alone through PaintImage. The temporary image
 * is unloaded in a finally block after every print or paint. Each image class carries a nested
 * factory that records its type and links to its parent class's factory.
 */
using System;
using System.ComponentModel;
using System.Reflection;

using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
	using Taldara.Rave.Units;

  //----------------------------------------------------------------
	public abstract partial class TRaveBaseImage : TRaveControl
	{
	  /// <summary>
	  /// Trims the value and compares ordinally, with null read as empty, so switching between null
	  /// and an empty string causes no repaint; only a real change stores the trimmed text and
	  /// calls Invalidate.
	  /// </summary>
	  protected internal void SetFileLink(String Value)
	  {
	    Value = SysUtils.Trim(Value);
	    if (String.CompareOrdinal(FFileLink ?? "", Value ?? "") != 0)
	    {
	      FFileLink = Value;
	      Invalidate();
	    }
	  } //SetFileLink

	  /// <summary>
	  /// Unlike SetFileLink, stores the value untrimmed and invalidates even when it is unchanged.
	  /// </summary>
	  protected internal void SetDataField(String Value)
	  {
	    FDataField = Value;
	    Invalidate();
	  } //SetDataField

	  /// <summary>
	  /// Invalidates on every assignment, since MatchSide decides which edge of the drawn rectangle
	  /// is shortened.
	  /// </summary>
	  protected internal void SetMatchSide(TMatchSide Value)
	  {
	    FMatchSide = Value;
	    Invalidate();
	  } //SetMatchSide

	  /// <summary>
	  /// Does nothing for a null or empty name or a missing file, leaving the current image active;
	  /// otherwise the read-only stream is freed in finally even if LoadFromStream throws.
	  /// </summary>
	  protected internal void LoadFromFile(String FileName)
	  {
	    if (!String.IsNullOrEmpty(FileName))
	      if (SysUtils.FileExists(FileName))
	      {
	        TStream Stream = new TFileStream(FileName, SysUtils.fmOpenRead);
	        try
	        {
	          LoadFromStream(Stream);
	        }
	        finally
	        {
	          Stream.Free();
	        }
	      }
	  } //LoadFromFile

	  /// <summary>
	  /// When the component held in DataView is being replaced, the reference moves to the new item
	  /// after the base handling, so the image keeps reading from the replacement.
	  /// </summary>
	  protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
	  {
	    base.Changing(OldItem, NewItem);
	    if ((DataView != null) && DataView.Equals(OldItem))
	      DataView = (TRaveBaseDataView) NewItem;
	  } //Changing

	  /// <summary>
	  /// Chooses the image source, fits it into the page rectangle and prints it, or prints a
	  /// crossed gray box when no valid image is active; the finally unloads the temporary image
	  /// even on the early return for a null field.
	  /// </summary>
	  protected internal override void Print(TBaseReport Report)
	  {
	    if (AllowPrint())
	    {
	      try
	      {
	        double eX1;
	        double eY1;
	        double eX2;
	        double eY2;
	        // A bound data field takes precedence over FileLink: a string field is treated as a
	        // file name, any other type as raw image bytes.
	        if ((DataView != null) && !String.IsNullOrEmpty(DataField))
	          {
	            TRaveDataField DataField_ = DataView.FieldByName(DataField);
	            if (DataField_.IsNull)
	              {
	                return;
	              }
	            else
	            if ((DataField_.DataType == TRaveDataType.dtString))
	            {
	              // Relative names are expanded to a full path before LoadFromFile checks that the
	              // file exists.
	              String FileName = SysUtils.ExpandFileName(DataField_.AsString);
	              LoadFromFile(FileName);
	            }
	            else
	            {
	              TMemoryStream Stream = new TMemoryStream();
	              try
	              {
	                Stream.Write(DataField_.AsBlob, DataField_.DataSize);
	                // Rewinds after writing; otherwise LoadFromStream would start reading at the
	                // end of the data just written.
	                Stream.Position = 0;
	                LoadFromStream(Stream);
	              }
	              finally
	              {
	                Stream.Free();
	              }
	            }
	          }
	          else
	            LoadFromFile(FileLink);

	        // Starts from the full control bounds in page units; MatchSide then shortens one edge
	        // to keep the image's aspect ratio.
	        eX1 = PageLeft;
	        eY1 = PageTop;
	        eX2 = PageRight;
	        eY2 = PageBottom;

	        if (ImageValid())
	        {
	          switch (MatchSide)
	          {
	              // Keeps the control width and derives the height: a 200x100 image in a control 3
	              // wide gets eY2 = eY1 + 100*3/200 = eY1 + 1.5.
	              case TMatchSide.msWidth:
	                eY2 = eY1 + (ImageHeight() * Width / ImageWidth());
	                break;
	              case TMatchSide.msHeight:
	                eX2 = eX1 + (ImageWidth() * Height / ImageHeight());
	                break;
	              // Compares the image aspect with the box aspect: a 200x100 image in a 2x2 box
	              // gives 200*2/(100*2) = 2 > 1, so the image is wider and the height becomes
	              // 100*2/200 = 1; a ratio of 1 or less keeps the height and narrows the width.
	              case TMatchSide.msInside:
	                if ((ImageWidth() * (eY2 - eY1)) / (ImageHeight() * (eX2 - eX1)) > 1)
	                  eY2 = eY1 + (ImageHeight() * Width / ImageWidth());
	                else
	                  eX2 = eX1 + (ImageWidth() * Height / ImageHeight());
	                break;
	          } //case

	          PrintImage(Report, eX1, eY1, eX2, eY2);
	        }
	        else
	        {
	          // Placeholder when ImageValid fails: a clear-brush gray rectangle with both
	          // diagonals, so the reserved area still shows on the page.
	          Report.SetPen(Graphics.clGray, TPenStyle.psSolid, 1, TPenMode.pmCopy);
	          Report.SetBrush(Graphics.clBlack, TBrushStyle.bsClear, null);
	          Report.Rectangle(eX1, eY1, eX2, eY2);
	          Report.MoveTo(eX1, eY1);
	          Report.LineTo(eX2, eY2);
	          Report.MoveTo(eX1, eY2);
	          Report.LineTo(eX2, eY1);
	        }
	      } //TRY FINALLY
	      finally
	      {
	        UnloadAltImage();
	      }
	    }
	  } //Print

	  /// <summary>
	  /// Design-time drawing: unlike Print, it consults only FileLink, never the data field, and
	  /// works in integer device coordinates from XI2D and YI2D.
	  /// </summary>
	  protected internal override void Paint(TCanvas Canvas)
	  {
	    int X1;
	    int X2;
	    int Y1;
	    int Y2;

	    Canvas.Pen.Color = RvUtil.ModColor(Graphics.clSilver);
	    Canvas.Pen.Mode = TPenMode.pmCopy;
	    Canvas.Pen.Width = 1;
	    Canvas.Brush.Color = RvUtil.ModColor(Graphics.clBlack);
	    Canvas.Brush.Style = TBrushStyle.bsClear;

	    try
	    {
	      LoadFromFile(FileLink);

	      X1 = XI2D(PageLeft);
	      Y1 = YI2D(PageTop);
	      X2 = XI2D(PageRight);
	      Y2 = YI2D(PageBottom);

	      if (ImageValid())
	      {
	      {
	        TRect FRect;

	        int iHeight;
	        int iWidth;

	        // Sizes come from differences of converted points, so any origin offset in the
	        // conversion cancels and only the scaled extent remains.
	        iWidth = XI2D(Width) - XI2D(0);
	        iHeight = YI2D(Height) - YI2D(0);

	        // A selected control gets a solid frame around its full bounds, so the area left
	        // unused by aspect fitting still shows.
	        if (RvClass.CurrentDesigner.IsSelected(this))
	        {
	          Canvas.Pen.Style = TPenStyle.psSolid;
	          Canvas.Rectangle(X1, Y1, X2 + 1, Y2 + 1);
	        }

	        // Uses the same fitting as Print but in integers, so results truncate: a 200x100 image
	        // with iWidth 301 gives Bottom = Top + 301*100/200 = Top + 150.
	        FRect = Types.Rect(X1, Y1, X2 + 1, Y2 + 1);
	        switch (MatchSide)
	        {
	          case TMatchSide.msWidth:
	            FRect.Bottom = FRect.Top + (iWidth * ImageHeight() / ImageWidth());
	            break;
	          case TMatchSide.msHeight:
	            FRect.Right = FRect.Left + (ImageWidth() * iHeight / ImageHeight());
	            break;
	          case TMatchSide.msInside:
	            // The aspect test uses the page-unit Width and Height as doubles, so truncated
	            // pixel sizes do not affect which edge is shortened.
	            if ((ImageWidth() * Height / ((ImageHeight() * Width))) > 1)
	              FRect.Bottom = FRect.Top + (iWidth * ImageHeight() / ImageWidth());
	            else
	              FRect.Right = FRect.Left + (ImageWidth() * iHeight / ImageHeight());
	            break;
	        } //case
	        PaintImage(Canvas, FRect);
	      }
	      }
	      else
	      {
	        // With no valid image, a dashed frame with solid diagonals marks the empty slot in the
	        // designer.
	        Canvas.Pen.Style = TPenStyle.psDash;
	        Canvas.Rectangle(X1, Y1, X2 + 1, Y2 + 1);
	        Canvas.Pen.Style = TPenStyle.psSolid;

	        Canvas.MoveTo(X1, Y1);
	        Canvas.LineTo(X2, Y2);
	        Canvas.MoveTo(X1, Y2);
	        Canvas.LineTo(X2, Y1);
	      }
	    }
	    finally
	    {
	      // Because the temporary image is dropped after each paint, every repaint reloads
	      // FileLink from disk.
	      UnloadAltImage();
	    }
	  } //Paint

	  public TRaveBaseImage(Component AOwner) : base(AOwner)
	  {
	    // Sets the default size of a new control, 3 by 3 page units, through the redeclared
	    // properties that forward to the base.
	    Height = 3;
	    Width = 3;
	  } //Create

	  public override void Dispose()
	  {
	    // The Disposed_ guard turns repeated Dispose calls into no-ops; the temporary image is
	    // released before the base teardown.
	    if (! Disposed_)
	    {
	      UnloadAltImage();
	      base.Dispose();
	      Disposed_ = true;
	    }
	  } //Destroy

	  public virtual String ImageName()
	  {
	    String result = RpDefine.Trans("Image");
	    return result;
	  } //ImageName

	  public virtual String ImageFilter()
	  {
	    // The dialog filter takes the form description|pattern; only the description is
	    // translated, and the wildcard pattern stays literal.
	    String result = RpDefine.Trans("All Files") + " (*.*)|*.*";
	    return result;
	  } //ImageFilter
	  public partial class BaseImageFactory : TRaveControl.ControlFactory
	  {
	    /// <summary>
	    /// Records the instance type and links to the control factory, so the chain of factories
	    /// follows the chain of classes.
	    /// </summary>
	    public BaseImageFactory()
	    {
	      FInstanceTypeHandle = typeof(TRaveBaseImage).TypeHandle;
	      FClassParent = TRaveControl.ControlFactory.Instance;
	    }

	    static BaseImageFactory()
	    {
	      Instance = new BaseImageFactory();
	    }

	    #pragma warning disable 628
	    /// <summary>
	    /// Returns null, since TRaveBaseImage is abstract and there is nothing to construct; the
	    /// leaf factories return real instances.
	    /// </summary>
	    public override Object CreateInstance(Component AOwner)
	    {
	      Object result = default(Object);
	      return result;
	    } //Create-
	  } //BaseImageFactory
	  /// <summary>
	  /// Height, Left, Top and Width are redeclared only to mark them Browsable and forward get and
	  /// set, so both routes reach the same stored value; calls through a base-typed reference skip
	  /// these wrappers.
	  /// </summary>
	  [BrowsableAttribute(true)]
	  public new double Height
	  {
	    get
	    {
	      double result = base.Height;
	      return result;
	    }
	    set { base.Height = value; }
	  }

	  [BrowsableAttribute(true)]
	  public new double Left
	  {
	    get
	    {
	      double result = base.Left;
	      return result;
	    }
	    set { base.Left = value; }
	  }

	  [BrowsableAttribute(true)]
	  public new double Top
	  {
	    get
	    {
	      double result = base.Top;
	      return result;
	    }
	    set { base.Top = value; }
	  }

	  [BrowsableAttribute(true)]
	  public new double Width
	  {
	    get
	    {
	      double result = base.Width;
	      return result;
	    }
	    set { base.Width = value; }
	  }

	  /// <summary>
	  /// DefaultValue is metadata only and does not initialize FMatchSide.
	  /// </summary>
	  [BrowsableAttribute(true)]
	  [DefaultValue(TMatchSide.msWidth)]
	  public TMatchSide MatchSide
	  {
	    get
	    {
	      TMatchSide result = FMatchSide;
	      return result;
	    }
	    set { SetMatchSide(value); }
	  }

	  [BrowsableAttribute(true)]
	  public String FileLink
	   {
	     get
	     {
	       String result = FFileLink;
	       return result;
	     }
	     set { SetFileLink(value); }
	   } //FileLink

	  [BrowsableAttribute(true)]
	  public String DataField
	  {
	    get
	    {
	      String result = FDataField;
	      return result;
	    }
	    set { SetDataField(value); }
	  }

	  [BrowsableAttribute(true)]
	  public TRaveBaseDataView DataView
	  {
	    get
	    {
	      TRaveBaseDataView result = FDataView;
	      return result;
	    }
	    // Unlike the other setters, assigning DataView does not invalidate the control.
	    set { FDataView = value; }
	  }
	} //TRaveBaseImage
	//----------------------------------------------------------------
	
	//----------------------------------------------------------------
	public abstract partial class TRaveGraphicImage : TRaveBaseImage
	{
	  /// <summary>
	  /// Frees the current embedded image and builds a fresh graphic of the subclass's type, then
	  /// passes Value to its Assign, so FImage never refers to the object passed in.
	  /// </summary>
	  protected internal void SetImage(TGraphic Value)
	  {
	    FImage.Free();
	    FImage = CreateGraphic();
	    FImage.Assign(Value);
	  } //SetImage

	  /// <summary>
	  /// A loaded temporary image takes precedence over the embedded Image, so the size queries,
	  /// PaintImage and both PrintImage overrides all use it.
	  /// </summary>
	  protected internal TGraphic ActiveImage()
	  {
	    TGraphic result;
	    if (FAltImage != null)
	      result = FAltImage;
	    else
	      result = FImage;
	    return result;
	  } //ActiveImage

	  /// <summary>
	  /// Releases any previous temporary image first; the new one stays only if ImageValid accepts
	  /// it, otherwise ActiveImage falls back to the embedded Image.
	  /// </summary>
	  protected internal override void LoadFromStream(TStream Stream)
	  {
	    UnloadAltImage();
	    FAltImage = CreateGraphic();
	    FAltImage.LoadFromStream(Stream);
	    if (! ImageValid())
	      UnloadAltImage();
	  } //LoadFromStream

	  /// <summary>
	  /// The field passes through an Object local because FreeAndNil takes a ref Object; the result
	  /// is read back so FAltImage holds whatever the call leaves.
	  /// </summary>
	  protected internal override void UnloadAltImage()
	  {
	    if (FAltImage != null)
	    {
	      Object tempVar_Object = FAltImage;
	      SysUtils.FreeAndNil(ref tempVar_Object);
	      FAltImage = tempVar_Object as TGraphic;
	    }
	  } //UnloadAltImage

	  protected internal override int ImageWidth()
	  {
	    int result = ActiveImage().Width;
	    return result;
	  } //ImageWidth

	  protected internal override int ImageHeight()
	  {
	    int result = ActiveImage().Height;
	    return result;
	  } //ImageHeight

	  protected internal override void PaintImage(TCanvas Canvas, TRect Dest)
	  {
	    Canvas.StretchDraw(Dest, ActiveImage());
	  } //PaintImage

	  /// <summary>
	  /// Subclasses choose the graphic type; the constructor and SetImage build FImage here, and
	  /// LoadFromStream builds the temporary image here.
	  /// </summary>
	  protected internal abstract TGraphic CreateGraphic();

	  public TRaveGraphicImage(Component AOwner) : base(AOwner)
	  {
	    // Calls the abstract CreateGraphic from the constructor, so the subclass override runs
	    // before the subclass constructor body.
	    FImage = CreateGraphic();
	  } //Create

	  public override void Dispose()
	  {
	    if (! Disposed_)
	    {
	      // Frees the embedded image first; base.Dispose then calls the overridden UnloadAltImage
	      // for the temporary image, which runs because Disposed_ is not yet set.
	      Object tempVar_Object = FImage;
	      SysUtils.FreeAndNil(ref tempVar_Object);
	      FImage = tempVar_Object as TGraphic;
	      base.Dispose();
	      Disposed_ = true;
	    }
	  } //Destroy

	  public partial class GraphicImageFactory : TRaveBaseImage.BaseImageFactory
	  {
	    public GraphicImageFactory()
	    {
	      FInstanceTypeHandle = typeof(TRaveGraphicImage).TypeHandle;
	      FClassParent = TRaveBaseImage.BaseImageFactory.Instance;
	    }

	    static GraphicImageFactory()
	    {
	      Instance = new GraphicImageFactory();
	    }

	    #pragma warning disable 628
	    public override Object CreateInstance(Component AOwner)
	    {
	      Object result = default(Object);
	      return result;
	    } //Create-
	  } //GraphicImageFactory
	  [BrowsableAttribute(true)]
	  public TGraphic Image
	  {
	    get
	    {
	      TGraphic result = FImage;
	      return result;
	    }
	    set { SetImage(value); }
	  } //Image
	} //TRaveGraphicImage
	//----------------------------------------------------------------
	
	//----------------------------------------------------------------
	public partial class TRaveBitmap : TRaveGraphicImage
	{
	  protected internal override TGraphic CreateGraphic()
	  {
	    TGraphic result = new TBitmap();
	    return result;
	  } //CreateGraphic

	  protected internal override void PrintImage(TBaseReport Report, double X1, double Y1, double X2, double Y2)
	  {
	    // The cast holds because CreateGraphic here returns only TBitmap, and both FImage and the
	    // temporary image come from it.
	    Report.PrintBitmapRect(X1, Y1, X2, Y2, (TBitmap) ActiveImage());
	  } //PrintImage

	  public override String ImageName()
	  {
	    String result = RpDefine.Trans("Bitmap");
	    return result;
	  } //ImageName

	  public override String ImageFilter()
	  {
	    String result = RpDefine.Trans("Bitmap Files") + " (*.bmp)|*.bmp";
	    return result;
	  } //ImageFilter

	  public TRaveBitmap(Component AOwner) : base(AOwner)
	  {
	  } //Create
	  public partial class BitmapFactory : TRaveGraphicImage.GraphicImageFactory
	  {
	    public BitmapFactory()
	    {
	      FInstanceTypeHandle = typeof(TRaveBitmap).TypeHandle;
	      FClassParent = TRaveGraphicImage.GraphicImageFactory.Instance;
	    }

	    static BitmapFactory()
	    {
	      Instance = new BitmapFactory();
	    }

	    #pragma warning disable 628
	    /// <summary>
	    /// This concrete leaf returns a real instance, unlike the abstract factories above it.
	    /// </summary>
	    public override Object CreateInstance(Component AOwner)
	    {
	      Object result = new TRaveBitmap(AOwner);
	      return result;
	    } //Create-
	  } //BitmapFactory
	} //TRaveBitmap
	//----------------------------------------------------------------
	
	//----------------------------------------------------------------
	public partial class TRaveMetaFile : TRaveGraphicImage
	{
	  protected internal override TGraphic CreateGraphic()
	  {
	    TGraphic result = new TMetafile();
	    return result;
	  } //CreateGraphic

	  protected internal override void PrintImage(TBaseReport Report, double X1, double Y1, double X2, double Y2)
	  {
	    // Converts the page-unit corners into a report rectangle, then stretches the metafile into
	    // it.
	    TRect Dest = Report.CreateRect(X1, Y1, X2, Y2);
	    Report.StretchDraw(Dest, ActiveImage());
	  } //PrintImage

	  public override String ImageName()
	  {
	    String result = RpDefine.Trans("MetaFile");
	    return result;
	  } //ImageName

	  public override String ImageFilter()
	  {
	    String result = RpDefine.Trans("MetaFile Files") + "(*.emf;*.wmf)|*.emf;*.wmf";
	    return result;
	  } //ImageFilter

	  public TRaveMetaFile(Component AOwner) : base(AOwner)
	  {
	  } //Create
	  public partial class MetaFileFactory : TRaveGraphicImage.GraphicImageFactory
	  {
	    public MetaFileFactory()
	    {
	      FInstanceTypeHandle = typeof(TRaveMetaFile).TypeHandle;
	      FClassParent = TRaveGraphicImage.GraphicImageFactory.Instance;
	    }

	    static MetaFileFactory()
	    {
	      Instance = new MetaFileFactory();
	    }

	    #pragma warning disable 628
	    public override Object CreateInstance(Component AOwner)
	    {
	      Object result = new TRaveMetaFile(AOwner);
	      return result;
	    } //Create-
	  } //MetaFileFactory
	} //TRaveMetaFile
	//----------------------------------------------------------------
	
	//----------------------------------------------------------------
	public partial class TRaveMailMergeItem : MarshalByRefObject, IPersistent
	{
	  public partial class MailMergeItemFactory : ClassRef
	  {
	    /// <summary>
	    /// Registers only the instance type; unlike the image factories, it sets no parent factory.
	    /// </summary>
	    public MailMergeItemFactory()
	    {
	      FInstanceTypeHandle = typeof(TRaveMailMergeItem).TypeHandle;
	    }

	    static MailMergeItemFactory()
	    {
	      Instance = new MailMergeItemFactory();
	    }

	    #pragma warning disable 628
	    public virtual Object CreateInstance()
	    {
	      Object result = new TRaveMailMergeItem();
	      return result;
	    } //Create-
	  } //MailMergeItemFactory
	  /// <summary>
	  /// These three properties store a search token, its replacement text and a case flag
	  /// directly, with no checks or notifications.
	  /// </summary>
	  [DefaultValue(false)]
	  [BrowsableAttribute(true)]
	  public bool CaseMatters
	  {
	    get
	    {
	      bool result = FCaseMatters;
	      return result;
	    }
	    set { FCaseMatters = value; }
	  }

	  [BrowsableAttribute(true)]
	  public String ReplaceString
	  {
	    get
	    {
	      String result = FReplaceString;
	      return result;
	    }
	    set { FReplaceString = value; }
	  }

	  [BrowsableAttribute(true)]
	  public String SearchToken
	  {
	    get
	    {
	      String result = FSearchToken;
	      return result;
	    }
	    set { FSearchToken = value; }
	  }


	  /// <summary>
	  /// Each IPersistent member is implemented explicitly and forwards to a protected virtual
	  /// method, so a subclass override is still reached through the interface.
	  /// </summary>
	  protected internal virtual void AssignTo(MarshalByRefObject Dest)
	  {
	    TPersistentHelper.AssignTo(this, Dest);
	  } //AssignTo
	  void IPersistent.AssignTo(MarshalByRefObject Dest)
	  {
	    this.AssignTo(Dest);
	  }

	  protected internal virtual void DefineProperties(TFiler Filer)
	  {
	    TPersistentHelper.DefineProperties(this, Filer);
	  } //DefineProperties
	  void IPersistent.DefineProperties(TFiler Filer)
	  {
	    this.DefineProperties(Filer);
	  }

	  protected internal virtual MarshalByRefObject GetOwner()
	  {
	    return TPersistentHelper.GetOwner(this);
	  } //GetOwner
	  MarshalByRefObject IPersistent.GetOwner()
	  {
	    return this.GetOwner();
	  }

	  public TRaveMailMergeItem()
	  {
	    // Persistence setup is delegated to TPersistentHelper.
	    TPersistentHelper.Create(this);
	  } //Create

	  public virtual void Assign(MarshalByRefObject Source)
	  {
	    TPersistentHelper.Assign(this, Source);
	  } //Assign

	  public virtual String GetNamePath()
	  {
	     return TPersistentHelper.GetNamePath(this);
	  } //GetNamePath

	  public virtual IDesignerNotify GetRootDesigner()
	  {
	     return TPersistentHelper.GetRootDesigner(this);
	  } //GetRootDesigner

	  public void Free()
	  {
	    #pragma warning disable 642
	    TObjectHelper.Free(this);
	    #pragma warning restore 642
	  } //Free

	  public ClassRef ClassType()
	  {
	    ClassRef result = TObjectHelper.ClassType(this);
	    return result;
	  } //ClassType

	  /// <summary>
	  /// These static class-information helpers take the factory as Self and forward unchanged to
	  /// TObjectHelper.
	  /// </summary>
	  public static String ClassName(TRaveMailMergeItem.MailMergeItemFactory Self)
	  {
	    String result = TObjectHelper.ClassName(Self);
	    return result;
	  } //ClassName

	  public static bool ClassNameIs(TRaveMailMergeItem.MailMergeItemFactory Self, string Name)
	  {
	    bool result = TObjectHelper.ClassNameIs(Self, Name);
	    return result;
	  } //ClassNameIs

	  public static ClassRef ClassParent(TRaveMailMergeItem.MailMergeItemFactory Self)
	  {
	    ClassRef result = TObjectHelper.ClassParent(Self);
	    return result;
	  } //ClassParent

	  public static Type ClassInfo(TRaveMailMergeItem.MailMergeItemFactory Self)
	  {
	    Type result = TObjectHelper.ClassInfo(Self);
	    return result;
	  } //ClassInfo

	  public static bool InheritsFrom(TRaveMailMergeItem.MailMergeItemFactory Self, ClassRef AClass)
	  {
	    bool result = TObjectHelper.InheritsFrom(Self, AClass);
	    return result;
	  } //InheritsFrom

	  public static MemberInfo MethodAddress(TRaveMailMergeItem.MailMergeItemFactory Self, string AName)
	  {
	    MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
	    return result;
	  } //MethodAddress

	  public static String MethodName(TRaveMailMergeItem.MailMergeItemFactory Self, MemberInfo ACode)
	  {
	    String result = TObjectHelper.MethodName(Self, ACode);
	    return result;
	  } //MethodName

	  public Object FieldAddress(string AName)
	  {
	    Object result = TObjectHelper.FieldAddress(this, AName);
	    return result;
	  } //FieldAddress

	  #pragma warning disable 472
	  public void Dispatch(ref Object Message)
	  {
	    TObjectHelper.Dispatch(this, ref Message);
	  } //Dispatch
	  #pragma warning restore 472
	} //TRaveMailMergeItem
	//----------------------------------------------------------------
}
