/*
 * Wraps a barcode-drawing object (FBarCode, made by each subclass's CreateBarCodeClass) in a
 * report control that can be placed, painted on a design canvas and printed. Most property setters
 * forward to FBarCode and then call Resize, which pushes the control's Left, Right or Center (per
 * justification), Top and Bottom into FBarCode and, under AutoSize, copies the barcode's width
 * back. Print and Paint move FBarCode to page positions for the chosen rotation and justification,
 * call FBarCode.Print, then put the saved positions back. Paint sends bar drawing through PrintBar
 * on the canvas; BeforeReport and AfterReport keep Text intact across a report run.
 */
namespace Taldara.Rave
{
  using System;
  using Elrevia.Delphi;
  using Elrevia.Vcl;
  using System.ComponentModel;
  
  using Taldara.Rave.Units;
  
  [TUnitNameAttribute("Taldara.Rave.RvCsBars")]
  public abstract partial class TRaveBaseBarCode : TRaveControl
  {
    /// <summary>
    /// Stores the flag, copies FBarCode's current height and width into the control, then Resize
    /// pushes the control geometry back into the barcode.
    /// </summary>
    protected internal void SetAutoSize(bool Value) 
    {
      this.FAutoSize = Value;
      this.Height = this.FBarCode.Height;
      this.Width = this.FBarCode.Width;
      this.Resize();
    }
  
    /// <summary>
    /// Reads the cached FLeft, not FBarCode.Left, so the result does not depend on where Print,
    /// Paint or a justification change has moved the barcode object.
    /// </summary>
    protected internal override double GetLeft() 
    {
      double Result = default(double);
      Result = this.FLeft;
      return Result;
    }
  
    /// <summary>
    /// The justification is read before FBarCode.Left is set and written back afterwards, so the
    /// chosen alignment stays in effect after the positional assignment.
    /// </summary>
    protected internal override void SetLeft(double Value) 
    {
      TPrintJustify BarCodeJustify_ = default(TPrintJustify);
      BarCodeJustify_ = this.BarCodeJustify;
      this.FBarCode.Left = Value;
      this.FLeft = Value;
      this.FBarCode.BarCodeJustify = BarCodeJustify_;
      this.Resize();
    }
  
    /// <summary>
    /// Derived from cached fields, e.g. FLeft 1.0 and FWidth 0.5 give 1.5.
    /// </summary>
    protected internal double GetRight() 
    {
      double Result = default(double);
      Result = this.FLeft + this.FWidth;
      return Result;
    }
  
    /// <summary>
    /// FLeft is derived by keeping the width, e.g. Right 2.0 with FWidth 0.5 sets FLeft to 1.5.
    /// </summary>
    protected internal void SetRight(double Value) 
    {
      this.FBarCode.Right = Value;
      this.FLeft = Value - this.FWidth;
      this.Resize();
    }
  
    /// <summary>
    /// FBarCode is assigned only after the base constructor returns, so a call made during base
    /// construction finds it null and gets 0.
    /// </summary>
    protected internal override double GetTop() 
    {
      double Result = default(double);
      if (this.FBarCode != null)
        Result = this.FBarCode.Top;
      else
        Result = 0.0;
      return Result;
    }
  
    protected internal override void SetTop(double Value) 
    {
      this.FBarCode.Top = Value;
      this.FTop = Value;
      this.Resize();
    }
  
    /// <summary>
    /// Splits the requested height between bars and readable text, e.g. 0.5 with ReadableHeight
    /// 0.15 sets BarHeight 0.35; the base then stores FBarCode.Height rather than Value.
    /// </summary>
    protected internal override void SetHeight(double Value) 
    {
      this.FBarCode.BarHeight = Value - this.FBarCode.ReadableHeight;
      base.SetHeight(this.FBarCode.Height);
    }
  
    /// <summary>
    /// With AutoSize on, the requested width is ignored and the barcode's own width is used.
    /// </summary>
    protected internal override void SetWidth(double Value) 
    {
      if (this.FAutoSize)
        base.SetWidth(this.FBarCode.Width);
      else
        base.SetWidth(Value);
    }
  
    /// <summary>
    /// Keeps the FFont instance this control created and frees in Dispose, loading Value into it
    /// through Assign instead of replacing the reference.
    /// </summary>
    protected internal void SetFont(TRaveFont Value) 
    {
      this.FFont.Assign(Value);
    }
  
    /// <summary>
    /// Left is captured first so the barcode stays over the same area under the new alignment, e.g.
    /// Left 1.0 and Width 2.0 give Center 2.0 for pjCenter or Right 3.0 for pjRight; pjBlock
    /// matches no case here and is left to Resize.
    /// </summary>
    protected internal void SetBarCodeJustify(TPrintJustify Value) 
    {
      double OldLeft = 0;
      OldLeft = this.Left;
      this.FBarCode.BarCodeJustify = Value;
      switch (Value) {
        case TPrintJustify.pjLeft:
          this.FBarCode.Left = OldLeft;
          break;
        case TPrintJustify.pjCenter:
          this.FBarCode.Center = OldLeft + (this.Width / 2.0);
          break;
        case TPrintJustify.pjRight:
          this.FBarCode.Right = OldLeft + this.Width;
          break;
      }
      this.Resize();
    }
  
    protected internal TPrintJustify GetBarCodeJustify() 
    {
      TPrintJustify Result = default(TPrintJustify);
      Result = this.FBarCode.BarCodeJustify;
      return Result;
    }
  
    /// <summary>
    /// Only text alignment changes, so no Resize is called, unlike bar width, checksum or
    /// wide-factor changes.
    /// </summary>
    protected internal void SetTextJustify(TPrintJustify Value) 
    {
      this.FBarCode.TextJustify = Value;
    }
  
    protected internal TPrintJustify GetTextJustify() 
    {
      TPrintJustify Result = default(TPrintJustify);
      Result = this.FBarCode.TextJustify;
      return Result;
    }
  
    protected internal void SetBarWidth(double Value) 
    {
      this.FBarCode.BarWidth = Value;
      this.Resize();
    }
  
    protected internal double GetBarWidth() 
    {
      double Result = default(double);
      Result = this.FBarCode.BarWidth;
      return Result;
    }
  
    protected internal void SetBarHeight(double Value) 
    {
      this.FBarCode.BarHeight = Value;
      this.Resize();
    }
  
    protected internal double GetBarHeight() 
    {
      double Result = default(double);
      Result = this.FBarCode.BarHeight;
      return Result;
    }
  
    protected internal double GetBarTop() 
    {
      double Result = default(double);
      Result = this.FBarCode.BarTop;
      return Result;
    }
  
    /// <summary>
    /// The barcode object may shift its Top when BarTop changes; copying that back through Top
    /// keeps FTop in step.
    /// </summary>
    protected internal void SetBarTop(double Value) 
    {
      this.FBarCode.BarTop = Value;
      this.Top = this.FBarCode.Top;
    }
  
    protected internal double GetCenter() 
    {
      double Result = default(double);
      // E.g. FLeft 1.0 and FWidth 0.5 give 1.25.
      Result = this.FLeft + (this.FWidth / 2.0);
      return Result;
    }
  
    /// <summary>
    /// FLeft is computed from the Center the barcode reports back, not from Value, so any
    /// adjustment it makes is reflected.
    /// </summary>
    protected internal void SetCenter(double Value) 
    {
      this.FBarCode.Center = Value;
      this.FLeft = this.FBarCode.Center - (this.FWidth / 2.0);
      this.Resize();
    }
  
    /// <summary>
    /// The base receives FBarCode.Text, which may differ from Value, and Resize follows because the
    /// barcode width can change with its content.
    /// </summary>
    protected internal override void SetText(string Value) 
    {
      this.FBarCode.Text = Value;
      base.SetText(this.FBarCode.Text);
      this.Invalidate();
      this.Resize();
    }
  
    protected internal override string GetText() 
    {
      string Result = default(string);
      Result = this.FBarCode.Text;
      return Result;
    }
  
    protected internal void SetUseChecksum(bool Value) 
    {
      this.FBarCode.UseChecksum = Value;
      this.Resize();
    }
  
    protected internal bool GetUseChecksum() 
    {
      bool Result = default(bool);
      Result = this.FBarCode.UseChecksum;
      return Result;
    }
  
    protected internal void SetWideFactor(double Value) 
    {
      this.FBarCode.WideFactor = Value;
      this.Resize();
    }
  
    protected internal double GetWideFactor() 
    {
      double Result = default(double);
      Result = this.FBarCode.WideFactor;
      return Result;
    }
  
    protected internal void SetPrintReadable(bool Value) 
    {
      this.FBarCode.PrintReadable = Value;
    }
  
    protected internal bool GetPrintReadable() 
    {
      bool Result = default(bool);
      Result = this.FBarCode.PrintReadable;
      return Result;
    }
  
    protected internal void SetPrintChecksum(bool Value) 
    {
      this.FBarCode.PrintChecksum = Value;
    }
  
    protected internal bool GetPrintChecksum() 
    {
      bool Result = default(bool);
      Result = this.FBarCode.PrintChecksum;
      return Result;
    }
  
    /// <summary>
    /// Only repaints: Paint shifts the barcode down by a font-based offset when PrintTop is set.
    /// </summary>
    protected internal void SetPrintTop(bool Value) 
    {
      this.FBarCode.PrintTop = Value;
      this.Invalidate();
    }
  
    protected internal bool GetPrintTop() 
    {
      bool Result = default(bool);
      Result = this.FBarCode.PrintTop;
      return Result;
    }
  
    protected internal void SetBarCodeRotation(TBarCodeRotation Value) 
    {
      this.FBarCode.BarCodeRotation = Value;
    }
  
    protected internal TBarCodeRotation GetBarCodeRotation() 
    {
      TBarCodeRotation Result = default(TBarCodeRotation);
      Result = this.FBarCode.BarCodeRotation;
      return Result;
    }
  
    /// <summary>
    /// Callback that Paint installs as OverrideBar; bar coordinates are relative to this.Left/Top
    /// and are shifted to page positions before conversion, e.g. Left 1.0, PageLeft 3.0 and X1 1.2
    /// give page X 3.2.
    /// </summary>
    protected internal void PrintBar(double X1, double Y1, double X2, double Y2) 
    {
      this.FCanvas.Rectangle(this.XI2D(this.PageLeft - this.Left + X1), this.YI2D(this.PageTop - this.Top + Y1), this.XI2D(this.PageLeft - this.Left + X2), this.YI2D(this.PageTop - this.Top + Y2));
    }
  
    /// <summary>
    /// Print reads DataField to fill the barcode text; an empty value keeps the stored Text.
    /// </summary>
    protected internal void SetDataField(string Value) 
    {
      this.FDataField = Value;
      this.Invalidate();
    }
  
    protected internal override void BeforeReport() 
    {
      // Print can overwrite FBarCode.Text from DataField, so the design text is saved here and
      // restored in AfterReport.
      this.FOldText = this.Text;
      base.BeforeReport();
    }
  
    protected internal override void AfterReport() 
    {
      this.Text = this.FOldText;
      base.AfterReport();
    }
  
    /// <summary>
    /// When a referenced component is swapped, DataView follows it; a replacement that is not a
    /// TRaveBaseDataView makes DataView null through the as cast.
    /// </summary>
    protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem) 
    {
      base.Changing(OldItem, NewItem);
      if (this.DataView != null && object.Equals(this.DataView, OldItem))
        this.DataView = NewItem as TRaveBaseDataView;
    }
  
    /// <summary>
    /// This and the two checks below let only the coordinate matching the current justification be
    /// persisted; stored_Left, stored_Right and stored_Center return them.
    /// </summary>
    protected internal bool IsLeftStored() 
    {
      bool Result = default(bool);
      Result = this.BarCodeJustify == TPrintJustify.pjLeft;
      return Result;
    }
  
    protected internal bool IsCenterStored() 
    {
      bool Result = default(bool);
      Result = this.BarCodeJustify == TPrintJustify.pjCenter;
      return Result;
    }
  
    protected internal bool IsRightStored() 
    {
      bool Result = default(bool);
      Result = this.BarCodeJustify == TPrintJustify.pjRight;
      return Result;
    }
  
    /// <summary>
    /// Prints only when AllowPrint allows it; the barcode is moved to page coordinates for the
    /// rotation, printed through Report, and then its Left, Top and justification are restored and
    /// BaseReport cleared.
    /// </summary>
    protected internal override void Print(TBaseReport Report) 
    {
      double CLeft = 0;
      double CTop = 0;
      double CNewTop = 0;
      TPrintJustify CJust = default(TPrintJustify);
      if (this.AllowPrint()) {
        // Prefixing "" turns a null DataField into "", so null and empty both keep the current
        // text.
        if (("" + this.DataField) != "")
          this.FBarCode.Text = Taldara.Rave.Units.RvData.ProcessDataStr(this, this.DataView, this.DataField);
        this.FBarCode.BaseReport = Report;
        this.FBarCode.BaseReport.AssignFont(this.FFont);
        // Clearing OverrideBar sends bars to the report instead of PrintBar, which Paint may have
        // left installed.
        this.FBarCode.OverrideBar = null;
        CTop = this.FBarCode.Top;
        CLeft = this.FBarCode.Left;
        CJust = this.FBarCode.BarCodeJustify;
        switch (this.BarCodeRotation) {
          case TBarCodeRotation.Rot0:
            // Offsets from the cached position carry over to the page, e.g. FBarCode.Left 1.2,
            // FLeft 1.0 and PageLeft 4.0 give 4.2.
            CNewTop = this.PageTop + (this.FBarCode.Top - this.FTop);
            this.FBarCode.Left = this.PageLeft + (this.FBarCode.Left - this.FLeft);
            this.FBarCode.Top = CNewTop;
            break;
          // Rotated output swaps the axes: PageTop plus Height feeds the barcode's horizontal
          // anchor, and PageLeft feeds its Top.
          case TBarCodeRotation.Rot90:
            CNewTop = this.PageTop;
            switch (this.BarCodeJustify) {
              case TPrintJustify.pjLeft:
              case TPrintJustify.pjBlock:
                this.FBarCode.Left = CNewTop + this.Height;
                break;
              case TPrintJustify.pjCenter:
                this.FBarCode.Center = CNewTop + this.Height - (this.Width / 2.0);
                break;
              case TPrintJustify.pjRight:
                this.FBarCode.Right = CNewTop + this.Height - this.Width;
                break;
            }
            this.FBarCode.Top = this.PageLeft + (this.FBarCode.Top - this.FTop);
            break;
          case TBarCodeRotation.Rot180:
            switch (this.BarCodeJustify) {
              case TPrintJustify.pjLeft:
              case TPrintJustify.pjBlock:
                this.FBarCode.Left = this.PageLeft + this.Width;
                break;
              case TPrintJustify.pjCenter:
                this.FBarCode.Center = this.PageLeft + (this.Width / 2.0);
                break;
              case TPrintJustify.pjRight:
                this.FBarCode.Right = this.PageLeft;
                break;
            }
            // Font.Size / 60.0 adds a font-based offset, e.g. size 12 adds 0.2.
            this.FBarCode.Top = this.PageBottom + (this.Font.Size / 60.0);
            break;
          case TBarCodeRotation.Rot270:
            switch (this.BarCodeJustify) {
              case TPrintJustify.pjLeft:
              case TPrintJustify.pjBlock:
                this.FBarCode.Left = this.PageTop;
                break;
              case TPrintJustify.pjCenter:
                this.FBarCode.Center = this.PageTop + (this.Width / 2.0);
                break;
              case TPrintJustify.pjRight:
                this.FBarCode.Right = this.PageTop + this.Width;
                break;
            }
            if (this.PrintTop)
              this.FBarCode.Top = this.PageLeft + this.FBarCode.BarHeight + (this.Font.Size / 60.0);
            else
              this.FBarCode.Top = this.PageLeft + this.FBarCode.BarHeight + (this.Font.Size / 60.0);
            break;
        }
        this.FBarCode.Print();
        this.FBarCode.Left = CLeft;
        this.FBarCode.Top = CTop;
        // Justification is restored after Left, matching the order used in SetLeft.
        this.FBarCode.BarCodeJustify = CJust;
        this.FBarCode.BaseReport = null;
      }
    }
  
    /// <summary>
    /// Draws a dashed outline of the control's area, extended by a font-based offset when
    /// PrintReadable, then draws the bars solid through PrintBar and restores the barcode position
    /// by its saved justification.
    /// </summary>
    protected internal override void Paint(TCanvas Canvas) 
    {
      double Right_ = 0;
      double Center_ = 0;
      double Left_ = 0;
      double Top_ = 0;
      TPrintJustify Just_ = default(TPrintJustify);
      // PrintBar draws on FCanvas, so it must be set before the barcode is printed.
      this.FCanvas = Canvas;
      this.FCanvas.Pen.Color = 0;
      this.FCanvas.Pen.Style = TPenStyle.psDash;
      this.FCanvas.Pen.Mode = TPenMode.pmCopy;
      this.FCanvas.Pen.Width = 1;
      this.FCanvas.Brush.Color = 0;
      this.FCanvas.Brush.Style = TBrushStyle.bsClear;
      switch (this.BarCodeRotation) {
        case TBarCodeRotation.Rot0:
        case TBarCodeRotation.Rot180:
          if (this.PrintReadable)
            this.FCanvas.Rectangle(this.XI2D(this.PageLeft), this.YI2D(this.PageTop), this.XI2D(this.PageRight) + 1, this.YI2D(this.PageBottom + (this.FCanvas.Font.Size / 60.0)) + 1);
          else
            this.FCanvas.Rectangle(this.XI2D(this.PageLeft), this.YI2D(this.PageTop), this.XI2D(this.PageRight) + 1, this.YI2D(this.PageBottom) + 1);
          break;
        // For rotations of 90 and 270 the outline swaps extents: vertical size becomes horizontal
        // and the width becomes vertical.
        case TBarCodeRotation.Rot90:
          if (this.PrintReadable)
            this.FCanvas.Rectangle(this.XI2D(this.PageLeft), this.YI2D(this.PageTop + (this.PageBottom - this.PageTop)) + 1, this.XI2D(this.PageLeft + (this.PageBottom - this.PageTop) + (this.FCanvas.Font.Size / 60.0)), this.YI2D(this.PageBottom - (this.PageRight - this.PageLeft)) - 1);
          else
            this.FCanvas.Rectangle(this.XI2D(this.PageLeft), this.YI2D(this.PageTop + (this.PageBottom - this.PageTop)) + 1, this.XI2D(this.PageLeft + (this.PageBottom - this.PageTop)), this.YI2D(this.PageBottom - (this.PageRight - this.PageLeft)) - 1);
          break;
        case TBarCodeRotation.Rot270:
          if (this.PrintReadable)
            this.FCanvas.Rectangle(this.XI2D(this.PageLeft), this.YI2D(this.PageTop) - 1, this.XI2D(this.PageLeft + this.Height + (this.FCanvas.Font.Size / 60.0)), this.YI2D(this.PageTop + (this.PageRight - this.PageLeft)) + 1);
          else
            this.FCanvas.Rectangle(this.XI2D(this.PageLeft), this.YI2D(this.PageTop) - 1, this.XI2D(this.PageLeft + this.Height), this.YI2D(this.PageTop + (this.PageRight - this.PageLeft)) + 1);
          break;
      }
      // Installed only after the outline so the barcode's bars go to PrintBar on this canvas.
      this.FBarCode.OverrideBar = new TOverrideBar(this.PrintBar);
      this.FCanvas.Pen.Color = 0;
      this.FCanvas.Pen.Style = TPenStyle.psSolid;
      this.FCanvas.Pen.Mode = TPenMode.pmCopy;
      this.FCanvas.Pen.Width = 1;
      this.FCanvas.Brush.Color = 0;
      // Solid pen and brush make each PrintBar rectangle a filled bar, unlike the clear brush used
      // for the outline.
      this.FCanvas.Brush.Style = TBrushStyle.bsSolid;
      // All anchors and Top are saved because the rotation cases below move the barcode and it
      // must end where it started.
      Left_ = this.FBarCode.Left;
      Center_ = this.FBarCode.Center;
      Right_ = this.FBarCode.Right;
      Top_ = this.FBarCode.Top;
      Just_ = this.FBarCode.BarCodeJustify;
      switch (this.BarCodeRotation) {
        case TBarCodeRotation.Rot0:
          if (this.PrintTop)
            this.FBarCode.Top = Top_ + (this.FCanvas.Font.Size / 60.0);
          break;
        case TBarCodeRotation.Rot90:
          switch (this.BarCodeJustify) {
            case TPrintJustify.pjLeft:
            case TPrintJustify.pjBlock:
              this.FBarCode.Left = Top_ + this.FBarCode.Height;
              break;
            case TPrintJustify.pjCenter:
              this.FBarCode.Center = this.Bottom - (this.Width / 2.0);
              break;
            case TPrintJustify.pjRight:
              this.FBarCode.Right = this.Bottom - this.Width;
              break;
          }
          if (this.PrintTop)
            this.FBarCode.Top = this.Left + (this.FCanvas.Font.Size / 60.0);
          else
            this.FBarCode.Top = this.Left;
          break;
        case TBarCodeRotation.Rot180:
          switch (this.BarCodeJustify) {
            case TPrintJustify.pjLeft:
            case TPrintJustify.pjBlock:
              this.FBarCode.Left = this.Left + this.Width;
              break;
            case TPrintJustify.pjCenter:
              this.FBarCode.Center = this.Left + (this.Width / 2.0);
              break;
            case TPrintJustify.pjRight:
              this.FBarCode.Right = this.Left;
              break;
          }
          if (this.PrintTop)
            this.FBarCode.Top = Top_ + this.Height;
          else
            this.FBarCode.Top = Top_ + this.Height + (this.FCanvas.Font.Size / 60.0);
          break;
        case TBarCodeRotation.Rot270:
          switch (this.BarCodeJustify) {
            case TPrintJustify.pjLeft:
            case TPrintJustify.pjBlock:
              this.FBarCode.Left = Top_;
              break;
            case TPrintJustify.pjCenter:
              this.FBarCode.Center = this.Top + ((this.Right - this.Left) / 2.0);
              break;
            case TPrintJustify.pjRight:
              this.FBarCode.Right = this.Top + (this.Right - this.Left);
              break;
          }
          if (this.PrintTop)
            this.FBarCode.Top = this.Left + this.Height;
          else
            this.FBarCode.Top = this.Left + this.Height + (this.FCanvas.Font.Size / 60.0);
          break;
      }
      this.FBarCode.Print();
      // Only the anchor matching the saved justification is restored, so the barcode keeps its
      // alignment rather than being pinned by Left.
      switch (Just_) {
        case TPrintJustify.pjLeft:
        case TPrintJustify.pjBlock:
          this.FBarCode.Left = Left_;
          break;
        case TPrintJustify.pjCenter:
          this.FBarCode.Center = Center_;
          break;
        case TPrintJustify.pjRight:
          this.FBarCode.Right = Right_;
          break;
      }
      this.FBarCode.Top = Top_;
      // Cleared so a later Print does not draw to this canvas.
      this.FBarCode.OverrideBar = null;
    }
  
    /// <summary>
    /// FBarCode must exist before the justification and rotation setters run, since they forward to
    /// it; FAutoSize is set directly, skipping SetAutoSize.
    /// </summary>
    public TRaveBaseBarCode(System.ComponentModel.Component AOwner) : 
            base(AOwner)
    {
      this.FBarCode = this.CreateBarCodeClass();
      this.FFont = new TRaveFont();
      this.FFont.Name = "Arial";
      this.FAutoSize = true;
      this.BarCodeJustify = TPrintJustify.pjLeft;
      this.TextJustify = TPrintJustify.pjLeft;
      this.BarCodeRotation = TBarCodeRotation.Rot0;
    }
    
    public override void Dispose()
    {
      // Disposed_ makes a second call do nothing; FreeAndNil leaves both fields null, which GetTop
      // and Resize check for FBarCode.
      if (!(this.Disposed_))
      {
        object BarCodeObj = this.FBarCode;
        Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref BarCodeObj);
        this.FBarCode = BarCodeObj as TRPBarsBase;
        object FontObj = this.FFont;
        Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref FontObj);
        this.FFont = FontObj as TRaveFont;
        base.Dispose();
        this.Disposed_ = true;
      }
    }
    
    /// <summary>
    /// Copies the control geometry into the barcode by justification and, under AutoSize, takes the
    /// barcode width back before the base resize.
    /// </summary>
    public override void Resize()
    {
      if (this.FBarCode != null)
      {
        switch (this.BarCodeJustify) {
          case TPrintJustify.pjLeft:
          case TPrintJustify.pjBlock:
            this.FBarCode.Left = this.Left;
            break;
          case TPrintJustify.pjCenter:
            this.FBarCode.Center = (this.Left + this.Right) / 2.0;
            break;
          case TPrintJustify.pjRight:
            this.FBarCode.Right = this.Right;
            break;
        }
        this.FBarCode.Top = this.Top;
        this.FBarCode.Bottom = this.Bottom;
        // E.g. Top 1.0, Bottom 1.5 and ReadableHeight 0.15 give BarHeight 0.35.
        this.FBarCode.BarHeight = (this.Bottom - this.Top) - this.FBarCode.ReadableHeight;
        if (this.FAutoSize)
        {
          // Widths are compared as strings at property precision, so values equal at that
          // precision do not cause a Width assignment.
          if (("" + RvUtil.Flt2Str(this.FBarCode.Width, ((byte)(RvDefine.FloatPropPrecision)))) != ("" + RvUtil.Flt2Str(this.Width, ((byte)(RvDefine.FloatPropPrecision)))))
            this.Width = this.FBarCode.Width;
        }
      }
      base.Resize();
    }

    [Browsable(false)]
    public new string Text
    {
      get { return this.GetText(); }
      set { this.SetText(value); }
    }

    [Browsable(true)]
    public string DataField
    {
      get { return this.FDataField; }
      set { this.SetDataField(value); }
    }

    [Browsable(true)]
    public TRaveBaseDataView DataView
    {
      get { return this.FDataView; }
      set { this.FDataView = value; }
    }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public bool AutoSize
    {
      get { return this.FAutoSize; }
      set { this.SetAutoSize(value); }
    }

    public TPrintJustify BarCodeJustify
    {
      get { return this.GetBarCodeJustify(); }
      set { this.SetBarCodeJustify(value); }
    }

    /// <summary>
    /// Returns false in every case, unlike stored_Left, stored_Right and stored_Center.
    /// </summary>
    public bool stored_BarCodeJustify()
    {
      bool Result = default(bool);
      Result = false;
      return Result;
    }

    [Browsable(true)]
    public new double Top
    {
      get { return this.GetTop(); }
      set { this.SetTop(value); }
    }

    [Browsable(true)]
    public new double Bottom
    {
      get { return this.GetBottom(); }
      set { this.SetBottom(value); }
    }

    [Browsable(true)]
    public new double Height
    {
      get { return base.Height; }
      set { base.Height = value; }
    }

    [Browsable(true)]
    public new double Width
    {
      get { return base.Width; }
      set { base.Width = value; }
    }

    [Browsable(true)]
    public TRaveFont Font
    {
      get { return this.FFont; }
      set { this.SetFont(value); }
    }

    [Browsable(true)]
    public double BarWidth
    {
      get { return this.GetBarWidth(); }
      set { this.SetBarWidth(value); }
    }

    [Browsable(true)]
    public double BarHeight
    {
      get { return this.GetBarHeight(); }
      set { this.SetBarHeight(value); }
    }

    [Browsable(true)]
    public double BarTop
    {
      get { return this.GetBarTop(); }
      set { this.SetBarTop(value); }
    }

    public new double Left
    {
      get { return base.Left; }
      set { base.Left = value; }
    }

    public bool stored_Left()
    {
      return this.IsLeftStored();
    }

    public double Right
    {
      get { return this.GetRight(); }
      set { this.SetRight(value); }
    }

    public bool stored_Right()
    {
      return this.IsRightStored();
    }

    public double Center
    {
      get { return this.GetCenter(); }
      set { this.SetCenter(value); }
    }

    public bool stored_Center()
    {
      return this.IsCenterStored();
    }

    [DefaultValue((short)1)]
    [Browsable(true)]
    public TPrintJustify TextJustify
    {
      get { return this.GetTextJustify(); }
      set { this.SetTextJustify(value); }
    }

    [Browsable(true)]
    [DefaultValue((short)0)]
    public bool UseChecksum
    {
      get { return this.GetUseChecksum(); }
      set { this.SetUseChecksum(value); }
    }

    [Browsable(true)]
    public double WideFactor
    {
      get { return this.GetWideFactor(); }
      set { this.SetWideFactor(value); }
    }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public bool PrintReadable
    {
      get { return this.GetPrintReadable(); }
      set { this.SetPrintReadable(value); }
    }

    [Browsable(true)]
    [DefaultValue((short)0)]
    public bool PrintChecksum
    {
      get { return this.GetPrintChecksum(); }
      set { this.SetPrintChecksum(value); }
    }

    [DefaultValue((short)0)]
    [Browsable(true)]
    public bool PrintTop
    {
      get { return this.GetPrintTop(); }
      set { this.SetPrintTop(value); }
    }

    [Browsable(true)]
    [DefaultValue((short)0)]
    public TBarCodeRotation BarCodeRotation
    {
      get { return this.GetBarCodeRotation(); }
      set { this.SetBarCodeRotation(value); }
    }
  }
  
  [TUnitNameAttribute("Taldara.Rave.RvCsBars")]
  public partial class TRaveI2of5BarCode : TRaveBaseBarCode
  {
    /// <summary>
    /// Supplies the concrete barcode object the base constructor stores in FBarCode and frees in
    /// Dispose.
    /// </summary>
    protected internal override TRPBarsBase CreateBarCodeClass() 
    {
      TRPBarsBase Result = default(TRPBarsBase);
      Result = new TRPBars2of5(null);
      return Result;
    }
    
    public TRaveI2of5BarCode(System.ComponentModel.Component AOwner) : 
            base(AOwner)
    {
      // AutoSize is set before the size, so the default sizes below are applied with AutoSize
      // already on.
      this.AutoSize = true;
      this.Height = 0.25;
      this.Width = 0.5;
    }

    /// <summary>
    /// Re-exposes the Text hidden by the base class as browsable, with the same get and set path.
    /// </summary>
    [Browsable(true)]
    public new string Text
    {
      get { return base.Text; }
      set { base.Text = value; }
    }
  }
  
  [TUnitNameAttribute("Taldara.Rave.RvCsBars")]
  public partial class TRaveCode39BarCode : TRaveBaseBarCode
  {
    /// <summary>
    /// The cast relies on this class's CreateBarCodeClass having made a TRPBarsCode39.
    /// </summary>
    protected internal void SetExtended(bool Value) 
    {
      (this.FBarCode as TRPBarsCode39).Extended = Value;
    }
  
    protected internal bool GetExtended() 
    {
      bool Result = default(bool);
      Result = (this.FBarCode as TRPBarsCode39).Extended;
      return Result;
    }
  
    protected internal override TRPBarsBase CreateBarCodeClass() 
    {
      TRPBarsBase Result = default(TRPBarsBase);
      Result = new TRPBarsCode39(null);
      return Result;
    }
    
    /// <summary>
    /// Same defaults as the interleaved 2 of 5 control: AutoSize first, then Height 0.25 and Width
    /// 0.5.
    /// </summary>
    public TRaveCode39BarCode(System.ComponentModel.Component AOwner) : 
            base(AOwner)
    {
      this.AutoSize = true;
      this.Height = 0.25;
      this.Width = 0.5;
    }

    [Browsable(true)]
    public bool Extended
    {
      get { return this.GetExtended(); }
      set { this.SetExtended(value); }
    }

    [Browsable(true)]
    public new string Text
    {
      get { return base.Text; }
      set { base.Text = value; }
    }
  }
}
