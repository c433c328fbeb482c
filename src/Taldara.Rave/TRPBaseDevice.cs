/*
 * Defines the abstract base for output devices. Per-job settings such as title, orientation,
 * copies, duplex, collate, bin, paper and page size live in protected fields. Each public property
 * forwards to a virtual Get or Set method that subclasses override. The base versions either
 * return the stored field or fixed defaults: 96 DPI, zero waste, one maximum copy, null lists, and
 * true for every Support query. Page size is kept in device pixels, so it is derived from XDPI and
 * YDPI both in the constructor and in SetPaperSize. The document lifecycle methods such as
 * BeginDoc, NewPage, EndDoc and Abort are empty hooks.
 */
using System;
using System.ComponentModel; 
using System.Runtime.InteropServices;

using Elrevia.Vcl;

using Taldara.Rave.Units;

namespace Taldara.Rave
{
  [Elrevia.Delphi.TUnitName("Taldara.Rave.RpDevice")]
  public abstract partial class TRPBaseDevice
  {
    #region Protected Fields
    /// <summary>
    /// Fields are protected internal so derived devices and the property accessors share one copy
    /// of each setting; the getters in this class simply return them.
    /// </summary>
    protected internal String FTitle;
    protected internal bool FPrinting;
    protected internal bool FAborted;
    protected internal TOrientation FOrientation;
    protected internal int FCopies;
    protected internal TDuplex FDuplex;
    protected internal bool FCollate;
    /// <summary>
    /// Page dimensions are in device pixels, not inches: at 96 DPI a Letter page is 816 by 1056.
    /// </summary>
    protected internal int FPageHeight;
    protected internal int FPageWidth;
    protected internal String FBin;
    protected internal String FPaper;
    #endregion

    /// <summary>
    /// Every concrete device must supply its own drawing surface; the Canvas property calls this on
    /// each read.
    /// </summary>
    protected internal abstract TCanvas GetCanvas ();
    /// <summary>
    /// Resolution defaults to 96 dots per inch; an override changes every pixel size computed from
    /// XDPI, including the one in the constructor.
    /// </summary>
    protected internal virtual int GetXDPI ()
      {
      int Result = 96;
      
      return Result;
      }

    protected internal virtual int GetYDPI ()
      {
      int Result = 96;
      
      return Result;
      }

    /// <summary>
    /// Waste describes unprintable margins; the base device reports none, with all four edges zero.
    /// </summary>
    protected internal virtual TRect GetWaste ()
      {
      TRect Result = new Elrevia.Vcl.TRect();
      
      Result.Top = 0;
      Result.Left = 0;
      Result.Right = 0;
      Result.Bottom = 0;
      return Result;
      }

    /// <summary>
    /// Empty in the base class, so assigning the Bin property has no effect unless a subclass
    /// overrides this.
    /// </summary>
    protected internal virtual void SetBin (int BinNum)
      {

      // Base methods for bins, papers and orientation
      // override them to use it in code
      }

    /// <summary>
    /// Reads the default paper source from the shared device returned by RpDevice.RPDev rather than
    /// from FBin, so it does not reflect SelectBin.
    /// </summary>
    protected internal virtual int GetBin ()
      {
      int Result = Taldara.Rave.Units.RpDevice.RPDev().DevMode.dmDefaultSource;
      
      return Result;
      }

    /// <summary>
    /// The list getters all return null in the base class, so callers of Bins, Papers, Fonts and
    /// Printers must allow for null.
    /// </summary>
    protected internal virtual TStrings GetBins ()
      {
      TStrings Result = null;
      
      return Result;
      }

    protected internal virtual TStrings GetPapers ()
      {
      TStrings Result = null;
      
      return Result;
      }

    protected internal virtual TStrings GetFonts ()
      {
      TStrings Result = null;
      
      return Result;
      }

    protected internal virtual TStrings GetPrinters ()
      {
      TStrings Result = null;
      
      return Result;
      }

    protected internal virtual TOrientation GetOrientation ()
      {
      TOrientation Result = FOrientation;
      
      return Result;
      }

    protected internal virtual void SetOrientation (TOrientation Value)
      {
      FOrientation = Value;
      }

    /// <summary>
    /// Reports one as the maximum; SetCopies does not compare against it, so FCopies can exceed
    /// this value.
    /// </summary>
    protected internal virtual int GetMaxCopies ()
      {
      int Result = 1;
      
      return Result;
      }

    protected internal virtual void SetCopies (int Value)
      {
      FCopies = Value;
      }

    protected internal virtual int GetCopies ()
      {
      int Result = FCopies;
      
      return Result;
      }

    protected internal virtual void SetDuplex (TDuplex Value)
      {
      FDuplex = Value;
      }

    protected internal virtual TDuplex GetDuplex ()
      {
      TDuplex Result = FDuplex;
      
      return Result;
      }

    protected internal virtual void SetCollate (bool Value)
      {
      FCollate = Value;
      }

    protected internal virtual bool GetCollate ()
      {
      bool Result = FCollate;
      
      return Result;
      }

    protected internal virtual int GetPageHeight ()
      {
      int Result = FPageHeight;
      
      return Result;
      }

    protected internal virtual int GetPageWidth ()
      {
      int Result = FPageWidth;
      
      return Result;
      }

    #region Public Constructors
    /// <summary>
    /// XDPI and YDPI call virtual methods, so a derived override runs here before the derived
    /// constructor body and must not depend on fields that the subclass sets in its own
    /// constructor.
    /// </summary>
    public TRPBaseDevice()
    {
      // Set to the default settings
      FCopies = 1;
      // Orientation starts as landscape while the page size below is portrait Letter; width and
      // height are not swapped for orientation.
      FOrientation = TOrientation.poLandScape;
      // Default page setup for a blank
      FPageWidth = (int)checked ((long)Math.Round(8.5 * XDPI));
      FPageHeight = (int)checked ((long)Math.Round(11.0 * YDPI));
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// The base measurement returns zero for any string, including null.
    /// </summary>
    public virtual int TextWidth (String Value)
      {
      int Result = 0;
      return Result;
      }

    /// <summary>
    /// The lifecycle hooks below do nothing in the base class and never touch FPrinting or
    /// FAborted.
    /// </summary>
    public virtual void BeginDoc()
      {

      }

    public virtual void BeginDocSelect()
      {

      }

    public virtual void EndDoc()
      {

      }

    public virtual void Abort()
      {

      }

    public virtual void NewPage()
      {

      }

    public virtual void NewPageSelect (bool PageValid)
      {

      }

    /// <summary>
    /// The Exact flag is ignored: the name is stored as given and the call always reports success.
    /// </summary>
    public virtual bool SelectBin (String BinName, bool Exact)
      {
      bool Result = true;
      
      FBin = BinName;
      return Result;
      }

    public virtual bool SelectPaper (String PaperName, bool Exact)
      {
      bool Result = true;
      
      FPaper = PaperName;
      return Result;
      }

    public virtual void GetCustomExtents (ref TPoint MinExtent, ref TPoint MaxExtent)
      {

      }

    /// <summary>
    /// Sizes the page in device pixels and always returns true. An explicit Width and Height win
    /// only when both are non-zero; otherwise Size is looked up, falling back to Letter.
    /// </summary>
    public virtual bool SetPaperSize (int Size, int Width, int Height)
      {
      int n;
      bool papel_ach;
      bool Result = true;
      
      if (Width != 0 && Height != 0)
      {
        // Width and Height are divided by 254 per inch: Width 2100 at XDPI 96 gives 2100 / 254 *
        // 96 = 793.7, rounded to 794 pixels.
        FPageWidth = (int)checked ((long)Math.Round(((double)Width) / 254.0 * XDPI));
        FPageHeight = (int)checked ((long)Math.Round(((double)Height) / 254.0 * YDPI));
      }
      else
      {
        papel_ach = false;
        // Scans the first 43 entries of PaperSizeName for a matching size code and stops at the
        // first hit. The table widths and heights are multiplied directly by DPI, so they are in
        // inches.
        for (n = 1; n <= 43; n++)
        {
          if (RpDefine.PaperSizeName[n - 1].PaperSize == Size)
          {
            FPageWidth = (int)checked ((long)Math.Round(RpDefine.PaperSizeName[n - 1].PaperWidth * XDPI));
            FPageHeight = (int)checked ((long)Math.Round(RpDefine.PaperSizeName[n - 1].PaperHeight * YDPI));
            papel_ach = true;
            break;
          }
        }
        // Default if not found is Letter
        if (!papel_ach)
        {
          FPageWidth = (int)checked ((long)Math.Round(8.5 * XDPI));
          FPageHeight = (int)checked ((long)Math.Round(11.0 * YDPI));
        }
      }
      
      return Result;
      }

    /// <summary>
    /// The Support queries all answer true in the base class, whatever number is passed.
    /// </summary>
    public virtual bool SupportBin (int BinNum)
      {
      bool Result = true;
      
      return Result;
      }

    public virtual bool SupportPaper (int PaperNum)
      {
      bool Result = true;
      
      return Result;
      }

    public virtual bool SupportOrientation()
      {
      bool Result = true;
      
      return Result;
      }

    public virtual bool SupportDuplex()
      {
      bool Result = true;
      
      return Result;
      }

    public virtual bool SupportCollate()
      {
      bool Result = true;
      
      return Result;
      }
      /// <summary>
      /// Browsable(false) hides these run-time properties from a designer's property grid.
      /// </summary>
      [Browsable(false)]
      public String Title
        {
        get
              {
          String result = FTitle;
          return result;
        }
        
        set
              {
          FTitle = value;
        }
      }

      /// <summary>
      /// Read-only with no setter, so what this reports changes only when code with access to
      /// FPrinting writes it.
      /// </summary>
      [Browsable(false)]
      public bool Printing
        {
        get
              {
          bool result = FPrinting;
          return result;
        }
      }

      [Browsable(false)]
      public bool Aborted
        {
        get
              {
          bool result = FAborted;
          return result;
        }
      }

      /// <summary>
      /// Each read calls GetCanvas again; the property does not cache the result.
      /// </summary>
      [Browsable(false)]
      public TCanvas Canvas
        {
        get
              {
          TCanvas result = GetCanvas ();
          return result;
        }
      }

      [Browsable(false)]
      public int XDPI
        {
        get
              {
          int result = GetXDPI ();
          return result;
        }
      }

      [Browsable(false)]
      public int YDPI
        {
        get
              {
          int result = GetYDPI ();
          return result;
        }
      }

      [Browsable(false)]
      public TRect Waste
        {
        get
              {
          TRect result = GetWaste ();
          return result;
        }
      }

      /// <summary>
      /// Getter and setter are not symmetric in the base class: setting goes to the empty SetBin,
      /// while reading comes from the shared device's default source.
      /// </summary>
      [Browsable(false)]
      public int Bin
        {
        get
              {
          int result = GetBin ();
          return result;
        }
        
        set
              {
          SetBin (value);
        }
      }

      [Browsable(false)]
      public TStrings Bins
        {
        get
              {
          TStrings result = GetBins ();
          return result;
        }
      }

      [Browsable(false)]
      public TStrings Papers
        {
        get
              {
          TStrings result = GetPapers ();
          return result;
        }
      }

      [Browsable(false)]
      public TStrings Fonts
        {
        get
              {
          TStrings result = GetFonts ();
          return result;
        }
      }

      [Browsable(false)]
      public TStrings Printers
        {
        get
              {
          TStrings result = GetPrinters ();
          return result;
        }
      }

      [Browsable(false)]
      public TOrientation Orientation
        {
        get
              {
          TOrientation result = GetOrientation ();
          return result;
        }
        
        set
              {
          SetOrientation (value);
        }
      }

      [Browsable(false)]
      public int MaxCopies
        {
        get
              {
          int result = GetMaxCopies ();
          return result;
        }
      }

      [Browsable(false)]
      public int Copies
        {
        get
              {
          int result = GetCopies ();
          return result;
        }
        
        set
              {
          SetCopies (value);
        }
      }

      [Browsable(false)]
      public TDuplex Duplex
        {
        get
              {
          TDuplex result = GetDuplex ();
          return result;
        }
        
        set
              {
          SetDuplex (value);
        }
      }

      [Browsable(false)]
      public bool Collate
        {
        get
              {
          bool result = GetCollate ();
          return result;
        }
        
        set
              {
          SetCollate (value);
        }
      }

      /// <summary>
      /// Page width and height have no setters; they change only through the constructor,
      /// SetPaperSize or a subclass writing the fields.
      /// </summary>
      [Browsable(false)]
      public int PageWidth
        {
        get
              {
          int result = GetPageWidth ();
          return result;
        }
      }

      [Browsable(false)]
      public int PageHeight
        {
        get
              {
          int result = GetPageHeight ();
          return result;
        }
      }
    /// <summary>
    /// Free and the class-information members below forward to TObjectHelper, passing this instance
    /// or the given class reference.
    /// </summary>
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
    public Elrevia.Delphi.ClassRef ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static String ClassName(BaseDeviceClass Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static Boolean ClassNameIs(BaseDeviceClass Self, [In] String Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self,Name);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
    public static Elrevia.Delphi.ClassRef ClassParent(BaseDeviceClass Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(BaseDeviceClass Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static Boolean InheritsFrom(BaseDeviceClass Self, Elrevia.Delphi.ClassRef AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(BaseDeviceClass Self, [In] String AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self,AName);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static String MethodName(BaseDeviceClass Self, System.Reflection.MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName(Self,ACode);
    }
    
    public System.Object FieldAddress([In] String AName)
    {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this,AName);
    }
    
    public void Dispatch(ref System.Object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this,ref Message);
    }

    #endregion
    
    #region Static Constructor
    /// <summary>
    /// Runs the type initializer of RpDevice first, so its static state is ready before any
    /// TRPBaseDevice member, including GetBin, uses it.
    /// </summary>
    static TRPBaseDevice()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpDevice).TypeHandle);
    }
    #endregion
  }

  
  
}
