/*
 * Defines five report barcode components (I2of5, Code 39, Code 128, UPC and EAN) on top of
 * TRaveBaseBarCode, each differing mainly in which TRPBars renderer its CreateBarCodeClass
 * override returns. Each constructor applies default sizing, and the Code 39 and Code 128
 * components pass extra options straight through to the FBarCode object. Each component nests a
 * factory that records the component's type handle and the parent zc, and builds instances for an
 * owner in CreateComponent. Static constructors chain so that using a factory first stores a
 * factory instance in a static field, then runs the component's static constructor, which runs
 * that of RvCsBars.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
  using Long = System.Int32;
  using Cardinal = System.UInt32;
  using Word = System.UInt16;
  using Byte = System.Byte;
  using Char = System.Char;
  using Boolean = System.Boolean;
  using Real = System.Double;
  using TColor = System.Drawing.Color;
  /// <summary>
  /// Component for the I2of5 symbology, drawn by a TRPBars2of5 renderer.
  /// </summary>
  [TUnitName("Taldara.Rave.RvCsBars")]
  public class TRaveI2of5BarCode : TRaveBaseBarCode {
    /// <summary>
    /// Supplies the renderer for this component, created with a null owner; the as-cast only widens
    /// the type, so the result is never null here.
    /// </summary>
    protected internal override TRPBarsBase CreateBarCodeClass() {
      TRPBarsBase result = default(TRPBarsBase);
      result = new TRPBars2of5(null) as TRPBarsBase;
      return result;
    }
    
    /// <summary>
    /// AutoSize is switched on, then default dimensions of 0.25 high by 0.5 wide are set.
    /// </summary>
    public TRaveI2of5BarCode(Component AOwner) : base (AOwner) {
      this.AutoSize = true;
      this.Height = 0.25;
      this.Width = 0.5;
    }
    
    /// <summary>
    /// Re-declares Text with Browsable(true) so that property grids display it; both accessors
    /// simply forward to base.Text.
    /// </summary>
    [Browsable(true)]
    new public string Text {
      get {
        string result = default(string);
        result = base.Text;
        return result;
      }
      set {
        base.Text = value;
      }
    }
    
    /// <summary>
    /// Forces the static constructor of RvCsBars to run before this class is first used.
    /// </summary>
    static TRaveI2of5BarCode() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsBars).TypeHandle);
    }
    
    /// <summary>
    /// Factory that creates TRaveI2of5BarCode components on request.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
    public class I2of5BarCodeFactory : TRaveBaseBarCode.BarCodeFactory {
      public I2of5BarCodeFactory() {
        this.FInstanceTypeHandle = typeof(TRaveI2of5BarCode).TypeHandle;
        // Every factory in this file uses the same parent, zc.
        this.FClassParent = TRaveBaseBarCode.BarCodeFactory.zc;
      }

      /// <summary>
      /// Puts a single factory instance in ze, then makes sure the component class is initialised.
      /// </summary>
      static I2of5BarCodeFactory() {
        ze = new TRaveI2of5BarCode.I2of5BarCodeFactory();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveI2of5BarCode).TypeHandle);
      }

      /// <summary>
      /// Returns a new component under AOwner, typed as object to match the base signature.
      /// </summary>
      public override object CreateComponent(Component AOwner) {
        object result = default(object);
        result = new TRaveI2of5BarCode(AOwner);
        return result;
      }
    }
  }
  
  /// <summary>
  /// Component for Code 39, whose one extra option is Extended.
  /// </summary>
  [TUnitName("Taldara.Rave.RvCsBars")]
  public class TRaveCode39BarCode : TRaveBaseBarCode {
    /// <summary>
    /// Writes through to the renderer; if FBarCode is not a TRPBarsCode39, the as-cast yields null
    /// and the assignment throws NullReferenceException.
    /// </summary>
    protected internal void SetExtended(Boolean Value) {
      (this.FBarCode as TRPBarsCode39).Extended = Value;
    }
    
    /// <summary>
    /// Reads Extended from the renderer, with the same cast as SetExtended.
    /// </summary>
    protected internal Boolean GetExtended() {
      Boolean result = default(Boolean);
      result = (this.FBarCode as TRPBarsCode39).Extended;
      return result;
    }
    
    protected internal override TRPBarsBase CreateBarCodeClass() {
      TRPBarsBase result = default(TRPBarsBase);
      result = new TRPBarsCode39(null) as TRPBarsBase;
      return result;
    }
    
    /// <summary>
    /// Same defaults as the I2of5 component: AutoSize on, 0.25 high, 0.5 wide.
    /// </summary>
    public TRaveCode39BarCode(Component AOwner) : base (AOwner) {
      this.AutoSize = true;
      this.Height = 0.25;
      this.Width = 0.5;
    }
    
    /// <summary>
    /// Option stored only on the renderer; the component keeps no copy, so the value read back is
    /// whatever FBarCode currently holds.
    /// </summary>
    [Browsable(true)]
    new public bool Extended {
      get {
        bool result = default(bool);
        result = this.GetExtended();
        return result;
      }
      set {
        this.SetExtended(value);
      }
    }
    
    [Browsable(true)]
    new public string Text {
      get {
        string result = default(string);
        result = base.Text;
        return result;
      }
      set {
        base.Text = value;
      }
    }
    
    static TRaveCode39BarCode() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsBars).TypeHandle);
    }
    
    [System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
    public class Code39BarCodeFactory : TRaveBaseBarCode.BarCodeFactory {
      public Code39BarCodeFactory() {
        this.FInstanceTypeHandle = typeof(TRaveCode39BarCode).TypeHandle;
        this.FClassParent = TRaveBaseBarCode.BarCodeFactory.zc;
      }

      static Code39BarCodeFactory() {
        // Stores the factory instance in zf before the component class is initialised.
        zf = new TRaveCode39BarCode.Code39BarCodeFactory();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveCode39BarCode).TypeHandle);
      }

      public override object CreateComponent(Component AOwner) {
        object result = default(object);
        result = new TRaveCode39BarCode(AOwner);
        return result;
      }
    }
  }
  
  /// <summary>
  /// Component for Code 128, exposing CodePage and Optimize on top of Text.
  /// </summary>
  [TUnitName("Taldara.Rave.RvCsBars")]
  public class TRaveCode128BarCode : TRaveBaseBarCode {
    /// <summary>
    /// Passes the code page to the TRPBarsCode128 renderer; an FBarCode of any other type makes the
    /// as-cast return null and this line throw.
    /// </summary>
    protected internal void SetCodePage(TCodePage128 Value) {
      (this.FBarCode as TRPBarsCode128).CodePage = Value;
    }
    
    protected internal TCodePage128 GetCodePage() {
      TCodePage128 result = default(TCodePage128);
      result = (this.FBarCode as TRPBarsCode128).CodePage;
      return result;
    }
    
    /// <summary>
    /// Same pass-through pattern as SetCodePage, applied to the Optimize flag.
    /// </summary>
    protected internal void SetOptimize(Boolean Value) {
      (this.FBarCode as TRPBarsCode128).Optimize = Value;
    }
    
    protected internal Boolean GetOptimize() {
      Boolean result = default(Boolean);
      result = (this.FBarCode as TRPBarsCode128).Optimize;
      return result;
    }
    
    protected internal override TRPBarsBase CreateBarCodeClass() {
      TRPBarsBase result = default(TRPBarsBase);
      result = new TRPBarsCode128(null) as TRPBarsBase;
      return result;
    }
    
    public TRaveCode128BarCode(Component AOwner) : base (AOwner) {
      this.AutoSize = true;
      this.Height = 0.25;
      this.Width = 0.5;
    }
    
    /// <summary>
    /// Forwards to GetCodePage/SetCodePage, so the grid edits the renderer's value directly.
    /// </summary>
    [Browsable(true)]
    new public TCodePage128 CodePage {
      get {
        TCodePage128 result = default(TCodePage128);
        result = this.GetCodePage();
        return result;
      }
      set {
        this.SetCodePage(value);
      }
    }
    
    [Browsable(true)]
    new public bool Optimize {
      get {
        bool result = default(bool);
        result = this.GetOptimize();
        return result;
      }
      set {
        this.SetOptimize(value);
      }
    }
    
    [Browsable(true)]
    new public string Text {
      get {
        string result = default(string);
        result = base.Text;
        return result;
      }
      set {
        base.Text = value;
      }
    }
    
    static TRaveCode128BarCode() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsBars).TypeHandle);
    }
    
    [System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
    public class Code128BarCodeFactory : TRaveBaseBarCode.BarCodeFactory {
      public Code128BarCodeFactory() {
        this.FInstanceTypeHandle = typeof(TRaveCode128BarCode).TypeHandle;
        this.FClassParent = TRaveBaseBarCode.BarCodeFactory.zc;
      }

      static Code128BarCodeFactory() {
        // Instance goes into zg.
        zg = new TRaveCode128BarCode.Code128BarCodeFactory();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveCode128BarCode).TypeHandle);
      }

      public override object CreateComponent(Component AOwner) {
        object result = default(object);
        result = new TRaveCode128BarCode(AOwner);
        return result;
      }
    }
  }
  
  [TUnitName("Taldara.Rave.RvCsBars")]
  public class TRaveUPCBarCode : TRaveBaseBarCode {
    /// <summary>
    /// UPC rendering comes from TRPBarsUPC; this component adds no options beyond Text.
    /// </summary>
    protected internal override TRPBarsBase CreateBarCodeClass() {
      TRPBarsBase result = default(TRPBarsBase);
      result = new TRPBarsUPC(null) as TRPBarsBase;
      return result;
    }
    
    /// <summary>
    /// Differs from the first three: it is 0.5 high instead of 0.25, and the font size is raised to
    /// 11 through FFont.
    /// </summary>
    public TRaveUPCBarCode(Component AOwner) : base (AOwner) {
      this.AutoSize = true;
      this.Height = 0.5;
      this.Width = 0.5;
      this.FFont.Size = 11;
    }
    
    [Browsable(true)]
    new public string Text {
      get {
        string result = default(string);
        result = base.Text;
        return result;
      }
      set {
        base.Text = value;
      }
    }
    
    static TRaveUPCBarCode() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsBars).TypeHandle);
    }
    
    [System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
    public class UpcBarCodeFactory : TRaveBaseBarCode.BarCodeFactory {
      public UpcBarCodeFactory() {
        this.FInstanceTypeHandle = typeof(TRaveUPCBarCode).TypeHandle;
        this.FClassParent = TRaveBaseBarCode.BarCodeFactory.zc;
      }

      static UpcBarCodeFactory() {
        // Instance goes into zh.
        zh = new TRaveUPCBarCode.UpcBarCodeFactory();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveUPCBarCode).TypeHandle);
      }

      public override object CreateComponent(Component AOwner) {
        object result = default(object);
        result = new TRaveUPCBarCode(AOwner);
        return result;
      }
    }
  }
  
  [TUnitName("Taldara.Rave.RvCsBars")]
  public class TRaveEANBarCode : TRaveBaseBarCode {
    /// <summary>
    /// EAN rendering comes from TRPBarsEAN.
    /// </summary>
    protected internal override TRPBarsBase CreateBarCodeClass() {
      TRPBarsBase result = default(TRPBarsBase);
      result = new TRPBarsEAN(null) as TRPBarsBase;
      return result;
    }
    
    /// <summary>
    /// Uses the same defaults as the UPC component: 0.5 by 0.5, with an 11-size font.
    /// </summary>
    public TRaveEANBarCode(Component AOwner) : base (AOwner) {
      this.AutoSize = true;
      this.Height = 0.5;
      this.Width = 0.5;
      this.FFont.Size = 11;
    }
    
    [Browsable(true)]
    new public string Text {
      get {
        string result = default(string);
        result = base.Text;
        return result;
      }
      set {
        base.Text = value;
      }
    }
    
    static TRaveEANBarCode() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsBars).TypeHandle);
    }
    
    [System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
    public class EanBarCodeFactory : TRaveBaseBarCode.BarCodeFactory {
      public EanBarCodeFactory() {
        this.FInstanceTypeHandle = typeof(TRaveEANBarCode).TypeHandle;
        this.FClassParent = TRaveBaseBarCode.BarCodeFactory.zc;
      }

      static EanBarCodeFactory() {
        // Instance goes into zi, then TRaveEANBarCode's static constructor runs, which in turn
        // triggers RvCsBars.
        zi = new TRaveEANBarCode.EanBarCodeFactory();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveEANBarCode).TypeHandle);
      }

      /// <summary>
      /// Like the other factories, it hands AOwner to the component constructor, which then applies
      /// the EAN defaults.
      /// </summary>
      public override object CreateComponent(Component AOwner) {
        object result = default(object);
        result = new TRaveEANBarCode(AOwner);
        return result;
      }
    }
  }
}
