/*
 * Measures the pixel width of text for a given font without drawing it. TRPFontManager keeps a
 * sorted list keyed by a string built from the font's name, charset, bold, italic and pitch, and
 * it creates one width handler per key on first use. The handler kind depends on the font's text
 * metrics: fixed-pitch fonts get a handler that stores a single character width, and others get a
 * 256-entry width table. Widths are measured once at a font height of 600 pixels and scaled on
 * each call by point size and DPI. A shared critical section guards the list so concurrent callers
 * share a single handler per key.
 */
using System;
using System.Runtime.InteropServices;

using Elrevia.Vcl;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
using Windows = Elrevia.Vcl.Units.Windows;

using TFont = Elrevia.Vcl.TFont;

namespace Taldara.Rave
{
  [Elrevia.Delphi.TUnitName("Taldara.Rave.RpFont")]
  public partial class TRPFontManager : IDisposable
  {
    #region Design Fields
    /// <summary>
    /// Sorted list mapping each font key to its handler object; the manager owns those handlers and
    /// frees them in Dispose.
    /// </summary>
    protected internal TStringList FFontList;
    protected internal int FDPI;
    protected internal bool Disposed_;
    #endregion

    ///  Method to build the lookup key of a font from its name, charset,
    ///  style and pitch
    protected internal String FontNameOf (TFont Font)
      {
      String _FontName  = null;
      
        // Example: name Foo, charset 0, bold, variable pitch gives Foo|0|B|V. Underline, strikeout
        // and size are not part of the key, so fonts differing only in those share a handler.
        _FontName = Font.Name + "|" + SysUtils.IntToStr(Font.Charset);
      if( (((int)Font.Style) & (1 << (int)TFontStyle.fsBold)) != 0 )
        _FontName = _FontName + "|B";
      
      if( (((int)Font.Style) & (1 << (int)TFontStyle.fsItalic)) != 0 )
        _FontName = _FontName + "|I";
      
      // Default pitch adds no suffix, so it gets a different key from an otherwise identical fixed
      // or variable font.
      switch (Font.Pitch)
      {
        case TFontPitch.fpVariable:
          _FontName = _FontName + "|V";
        break;
        case TFontPitch.fpFixed:
         _FontName = _FontName + "|F";
        break;
      }
      
      return _FontName;
    }
    ///  Method to get the font handler. We can return an index to it
    ///  as a separated method after a rewrite.
    protected internal TRPBaseFontHandler GetFontHandler (TFont Font)
    {
       // lock ressource
      
      int pos =0;
      TRPBaseFontHandler result = null;
      
        // First lookup under the lock; on a hit the cached handler is returned, and the finally
        // block still releases the lock.
        Taldara.Rave.Units.RpFont.CriticalSection.Enter();
      try
      {
        // we have already the font with this parameters
        if( FFontList.Find(FontNameOf(Font),out pos) )
        {
          result = FFontList.get_Objects(pos) as TRPBaseFontHandler;
          return result;
        }
      }
      finally // unlock ressource
      {
        Taldara.Rave.Units.RpFont.CriticalSection.Leave();
      }
      
      // check if it is a propotional or non propotional font
      var bitmap = new TBitmap();
      
      Elrevia.Vcl.tagTEXTMETRIC textmetric;
      // A throwaway bitmap supplies a device context so GetTextMetrics can read the selected
      // font's metrics. Building a handler happens outside the lock, so another thread may create
      // one for the same key meanwhile.
      try
      {
        bitmap.Canvas.Font.Assign(Font);
        Windows.GetTextMetrics(bitmap.Canvas.Handle, out textmetric);
      }
      finally
       {
      bitmap.Free();
      }

      result = null;
      
      // In the GDI TEXTMETRIC structure the low bit of tmPitchAndFamily is clear for fixed-pitch
      // fonts, so a clear bit selects the single-width handler.
      try
      {
        // check if font has a fixed pitch
        if( (1 & textmetric.tmPitchAndFamily)==0)
        {// yes, then create non propotional handler
          result = new TRPNonProportionalFontHandler(Font);
        } else
        {
          // start to setup the table for the font
          result = new TRPTrueTypeFontHandler(Font);
        } // end setup
      
      }
      finally
       {
        // Second lookup under the lock: if another thread stored a handler for this key in the
        // meantime, the new one is freed and the stored one returned, which keeps one handler per
        // key.
        if( result != null )
        {
          Taldara.Rave.Units.RpFont.CriticalSection.Enter();
          try
          {
            if( FFontList.Find(FontNameOf(Font),out pos) )
            {
              result.Free();
              result = FFontList.get_Objects(pos) as TRPBaseFontHandler;
            }
            else
              FFontList.AddObject(FontNameOf(Font),result);
          }
          finally
          {
            Taldara.Rave.Units.RpFont.CriticalSection.Leave();
          }
        }
      }

      return result;
    }
    #region Public Constructors
    /// <summary>
    /// Sorted must be true for Find in GetFontHandler to locate keys.
    /// </summary>
    public TRPFontManager()
      {
      FFontList = new TStringList();
      FFontList.Sorted = true;
      }
  
    /// <summary>
    /// The Disposed_ flag makes repeated calls do nothing. Each cached handler is freed before the
    /// list itself is released, and the field ends up null.
    /// </summary>
    public virtual void Dispose()
      {
        if( !Disposed_ )
        {
      int I;
      
        for (I = 0; I <= (FFontList.Count - 1); I++)
          (FFontList.get_Objects(I) as TRPBaseFontHandler).Free();
      object FontList = FFontList;
      SysUtils.FreeAndNil(ref FontList);
      FFontList = FontList as TStringList;
          Disposed_ = true;
        }
      }
    #endregion

    #region Public Methods
    // method to return the text width of a string
    public int TextWidth(TFont Font, String Value)
      {
      TRPBaseFontHandler FontHandler;
      int DPI;
      int Result = 0;
      
      DPI = Font.PixelsPerInch;
      // get the font handler for the font at least
      FontHandler = GetFontHandler(Font);

      // The font height in pixels is turned into points: Height -16 at 96 pixels per inch gives 72
      // * 16 / 96 = 12. The handler then scales back to pixels at the same PixelsPerInch.
      Result = FontHandler.TextWidth(Value,(72*(Math.Abs(Font.Height)))/(double)Font.PixelsPerInch,Font.PixelsPerInch);
      
      return Result;
      }

    /// <summary>
    /// Free and the class-information members below forward to TObjectHelper.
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
    public static String ClassName(FontManagerClass Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static Boolean ClassNameIs(FontManagerClass Self, [In] String Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self,Name);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
    public static Elrevia.Delphi.ClassRef ClassParent(FontManagerClass Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(FontManagerClass Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static Boolean InheritsFrom(FontManagerClass Self, Elrevia.Delphi.ClassRef AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(FontManagerClass Self, [In] String AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self,AName);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static String MethodName(FontManagerClass Self, System.Reflection.MemberInfo ACode)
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
    /// Forces RpFont's type initializer to run first, so its static members, such as the
    /// CriticalSection used by GetFontHandler, are set up before this class is used.
    /// </summary>
    static TRPFontManager()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpFont).TypeHandle);
    }
    #endregion
  }

  [Elrevia.Delphi.TUnitName("Taldara.Rave.RpFont")]
  public class TRPNonProportionalFontHandler : TRPBaseFontHandler
  {
    #region Protected Fields
    protected internal int FFontWidth;
    #endregion

    #region Public Constructors
    /// <summary>
    /// Measures only the letter A and treats every character as that wide; the A, B and C spacing
    /// values together give the glyph's full advance.
    /// </summary>
    public TRPNonProportionalFontHandler (TFont Font) : base(Font)
      {
      TBitmap Bitmap;
      Elrevia.Vcl._ABC[] info = new Elrevia.Vcl._ABC[1];
      
      
        Bitmap = new TBitmap();
      try
      {
        Bitmap.Canvas.Font.Assign(Font);
        // A negative height selects by character height in pixels, so widths are taken at a
        // 600-pixel scale and scaled down per call.
        Bitmap.Canvas.Font.Height = -600;
        Windows.GetCharABCWidths(Bitmap.Canvas.Handle,Convert.ToUInt32('A'),Convert.ToUInt32('A'),info);
        FFontWidth = info[0].abcA + (int)info[0].abcB + info[0].abcC;
      } finally
      {
      Bitmap.Free();
      }
      
      }
    #endregion

    #region Public Methods
    /// <summary>
    /// Width is the string length times the stored width, scaled by FontSize * DPI / 43200, where
    /// 43200 is 72 points per inch times the 600-pixel measuring height. Example: stored width 360,
    /// 5 characters, 12 points at 96 DPI gives 1800 * 12 * 96 / 43200 = 48 pixels. A null string
    /// gives 0.
    /// </summary>
    public override int TextWidth (String Value, double FontSize, int DPI)
      {
      int Result;
      
      
        Result = (int)checked ((long)Math.Round(unchecked((Value != null ? Value.Length : 0) * FFontWidth) * FontSize * DPI / 43200.0));
        
        return Result;
      }

    #endregion
    
    #region Static Constructor
    static TRPNonProportionalFontHandler()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpFont).TypeHandle);
    }
    #endregion
  }

  
  [Elrevia.Delphi.TUnitName("Taldara.Rave.RpFont")]
  public class TRPTrueTypeFontHandler : TRPBaseFontHandler
  {
    #region Protected Fields
    /// <summary>
    /// Advance widths at the 600-pixel measuring height, indexed by character code 0 to 255.
    /// </summary>
    protected internal int[] FFontTable;
    #endregion

    #region Public Constructors
    public TRPTrueTypeFontHandler (TFont Font) : base(Font)
      {
      FFontTable = new int[256];
      int i;
      TBitmap Bitmap;
      Elrevia.Vcl._ABC[] info = new Elrevia.Vcl._ABC[256];
      
        Bitmap = new TBitmap();
      try
      {
        Bitmap.Canvas.Font.Assign(Font);
        Bitmap.Canvas.Font.Height = -600;
        // One call fills widths for codes 0 through 255 while the bitmap is alive; the table is
        // built from those results after the bitmap is freed.
        Windows.GetCharABCWidths(Bitmap.Canvas.Handle,0,255,info);
      } finally
      {
      Bitmap.Free();
      }
      for (i = 0; i <= 255; i++)
        FFontTable[i] = info[i].abcA + (int)info[i].abcB + info[i].abcC;
      }
    #endregion

    #region Public Methods
    /// <summary>
    /// Sums table widths across the string, then scales once with the same 43200 divisor as the
    /// fixed-pitch handler; a null or empty string gives 0.
    /// </summary>
    public override int TextWidth (String Value, double FontSize, int DPI)
      {
      int idx;
      int Result = 0;
      
      for (idx = 1; idx <= (Value != null ? Value.Length : 0); idx++)
      {
        // Characters above 255 have no table entry and are counted with the width stored for code
        // 1.
        if (((int)Value[idx - 1]) > 255)
        {
          Result = Result + FFontTable[1];
        }
        else
        {
          Result = Result + FFontTable[(int)Value[idx - 1]];
        } // end
      } // idx
      
      // Example: widths summing to 3000 at 10 points and 96 DPI give 3000 * 10 * 96 / 43200 =
      // 66.67, rounded to 67.
      Result = (int)checked ((long)Math.Round(Result * FontSize * DPI / 43200.0));
        
        return Result;
      }

    #endregion
    
    #region Static Constructor
    static TRPTrueTypeFontHandler()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpFont).TypeHandle);
    }
    #endregion
  }

  
  
  [Elrevia.Delphi.TUnitName("Taldara.Rave.RpFont")]
  public abstract partial class TRPBaseFontHandler
  {
    /// <summary>
    /// Concrete handlers return a width in pixels for text at FontSize points rendered at DPI dots
    /// per inch.
    /// </summary>
    public abstract int TextWidth(String Value, double FontSize, int DPI);

    #region Public Constructors
    /// <summary>
    /// The base constructor ignores the font; each subclass measures it in its own constructor.
    /// </summary>
    public TRPBaseFontHandler (TFont Font)
      {
      }
    #endregion

    #region Public Methods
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
    public static String ClassName(BaseFontHandlerClass Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static Boolean ClassNameIs(BaseFontHandlerClass Self, [In] String Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self,Name);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
    public static Elrevia.Delphi.ClassRef ClassParent(BaseFontHandlerClass Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(BaseFontHandlerClass Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static Boolean InheritsFrom(BaseFontHandlerClass Self, Elrevia.Delphi.ClassRef AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(BaseFontHandlerClass Self, [In] String AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self,AName);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static String MethodName(BaseFontHandlerClass Self, System.Reflection.MemberInfo ACode)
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
    static TRPBaseFontHandler()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpFont).TypeHandle);
    }
    #endregion
  }

  
  
}
