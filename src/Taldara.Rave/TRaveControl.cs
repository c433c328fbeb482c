/*
 * Holds a rectangular control's position and size relative to its parent, and converts between
 * parent, page and designer device coordinates. Geometry changes go through the Left, Top, Width
 * and Height setters. These compare with a tolerance, apply anchor rules and then call ResizeAll;
 * SetBoundsRect and SetSize set DisableResize while they assign, then run one AnchorAdjustAll and
 * one ResizeAll. A control can mirror another of a related class: the source keeps a list of its
 * mirrors and copies its properties into each through AssignTo, and the mirror defers anchoring,
 * print completion and restores to its source. The nested class object cs creates instances and
 * supplies the rectangle hooks that PipSize and SetSize call before a new rectangle is applied.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using TypInfo = Elrevia.Vcl.Units.TypInfo;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
using Controls = Elrevia.Vcl.Units.Controls;
using Graphics = Elrevia.Vcl.Units.Graphics;

namespace Taldara.Rave
{

  [TUnitNameAttribute("Taldara.Rave.RvClass")]
  public partial class TRaveControl : TRaveComponent
  {
    #region Static Constructor

    static TRaveControl()
    {
      // ensure class constructor ran, since this one references it
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvClass).TypeHandle);
    }

    #endregion Static Constructor

    #region Construction

    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class cs : TRaveComponent.RaveComponentClass
    {
      /// <summary>
      /// Single class-object instance, created by the static constructor below.
      /// </summary>
      public static cs ss;
      /// <summary>
      /// Factory entry used through the class object; it builds a TRaveControl owned by AOwner.
      /// </summary>
      public override object __n44d8890f883820620ec58307(Component AOwner)
      {
        Object Result = new TRaveControl(AOwner);
        return Result;
      }
      /// <summary>
      /// Hook that takes integer points by reference so a descendant can adjust them; here it
      /// leaves both points unchanged.
      /// </summary>
      public virtual void ModifyRect(ref TPoint P1, ref TPoint P2, byte PipIndex)
      {
      }
      /// <summary>
      /// Hook called by PipSize and SetSize through the class object before the points become the
      /// bounds; the base leaves them unchanged, so descendants can snap or constrain the
      /// rectangle.
      /// </summary>
      public virtual void ModifyRaveRect(ref TRavePoint P1, ref TRavePoint P2)
      {
      }
      public cs(): base()
      {
        // Links the class object to the instance type it creates and to the parent class object,
        // so class lookups and inheritance checks can walk up the hierarchy.
        FInstanceTypeHandle = typeof(TRaveControl).TypeHandle;
        FClassParent = TRaveComponent.RaveComponentClass.Instance2;
      }
      static cs()
      {
        // The singleton is assigned before TRaveControl's static constructor is forced to run, so
        // that constructor's work can already reach cs.ss.
        ss = new cs();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveControl).TypeHandle);
      }
    }

    public TRaveControl(Component AOwner): base(AOwner)
    {
      // Every new control starts with the default cursor; the Cursor property can change it later.
      FCursor = (TCursor) Controls.crDefault;
    }

    #endregion Construction

    /// <summary>
    /// Guard applied to nearly every computed coordinate in this class: NaN or an infinity raises
    /// OverflowException instead of spreading into the bounds or the pips.
    /// </summary>
    private static double CheckFinite(double Value)
    {
      if (double.IsNaN(Value) || double.IsInfinity(Value)) 
      {
        throw new OverflowException();
      }
      return Value;
    }

    #region TRaveControl.Destroy

    public override void Dispose()
    {
      // Disposed_ makes a second Dispose call a no-op.
      if (!Disposed_) 
      {
        if (FMirrorList != null) 
        {
          // A ref argument must match the parameter type exactly, so the TList field goes through
          // an object temporary, and the result is cast back into the field.
          object tempVar = FMirrorList;
          SysUtils.FreeAndNil(ref tempVar);
          FMirrorList = tempVar as TList;
        }
        base.Dispose();
        Disposed_ = true;
      }
    }

    #endregion TRaveControl.Destroy

    /// <summary>
    /// Called on the source control: it registers Value as a mirror, then pushes this control's
    /// properties into Value through AssignTo.
    /// </summary>
    protected internal virtual void AddMirror(TRaveControl Value)
    {
      if (FMirrorList == default(TList)) 
      {
        FMirrorList = new TList();
      }
      FMirrorList.Add(Value);
      // rcsCopying is set only while AssignTo runs and is cleared right after, so the setters
      // reached during the copy can tell it apart from an ordinary edit.
      Value.FControlStyle = (TRaveComponentStyleSet)(Value.FControlStyle | TRaveComponentStyleSet.rcsCopying);
      AssignTo(Value);
      Value.FControlStyle = (TRaveComponentStyleSet)(Value.FControlStyle & ~TRaveComponentStyleSet.rcsCopying);
    }

    /// <summary>
    /// With no mirror list yet there is nothing to remove, so the call does nothing.
    /// </summary>
    protected internal virtual void RemoveMirror(TRaveControl Value)
    {
      if (FMirrorList != default(TList)) 
      {
        FMirrorList.Remove(Value);
      }
    }

    /// <summary>
    /// Accepts null, or a control whose class is this class, a descendant of it or an ancestor of
    /// it; any other value is silently ignored. When the value differs from the current mirror, the
    /// old source drops this control, and the new source registers it and copies its properties
    /// into it.
    /// </summary>
    protected internal void SetMirror(TRaveControl Value)
    {
      if (Value == default(TRaveControl) || ClassType().InstanceType.IsInstanceOfType(Value) || Value.ClassType().InstanceType.IsInstanceOfType(this)) 
      {
        if (!Equals(Value, FMirror)) 
        {
          if (FMirror != default(TRaveControl)) 
          {
            FMirror.RemoveMirror(this);
          }
          FMirror = Value;
          if (FMirror != default(TRaveControl)) 
          {
            FMirror.AddMirror(this);
          }
        }
      }
    }

    protected internal virtual void Paint(TCanvas Canvas)
    {
    }

    /// <summary>
    /// The font, text, colour, fill and line accessors in this class are placeholders that
    /// descendants override; the setters ignore their value and the getters return neutral
    /// defaults.
    /// </summary>
    protected internal virtual void SetFontAttr(TFontAttribute Index, TRaveFont Value)
    {
    }

    protected internal virtual TRaveFont GetFontAttr(TFontAttribute Index)
    {
      TRaveFont Result = default(TRaveFont);
      return Result;
    }

    /// <summary>
    /// Returns a length in device units, not a position. The designer's mapping of zero is
    /// subtracted to cancel the origin offset: if XI2D(0)=20 and XI2D(1)=116, then XI2P(1)=96.
    /// </summary>
    protected internal int XI2P(double Value)
    {
      int Result = Units.RvClass.CurrentDesigner.XI2D(Value) - Units.RvClass.CurrentDesigner.XI2D(0);
      return Result;
    }

    protected internal int YI2P(double Value)
    {
      int Result = Units.RvClass.CurrentDesigner.YI2D(Value) - Units.RvClass.CurrentDesigner.YI2D(0);
      return Result;
    }

    /// <summary>
    /// Maps a page coordinate to an absolute device position through the current designer;
    /// SetClipped uses it with PageLeft and PageRight.
    /// </summary>
    protected internal int XI2D(double Value)
    {
      int Result = Units.RvClass.CurrentDesigner.XI2D(Value);
      return Result;
    }

    protected internal int YI2D(double Value)
    {
      int Result = Units.RvClass.CurrentDesigner.YI2D(Value);
      return Result;
    }

    /// <summary>
    /// Inverse direction: the device value is mapped back, then made relative to the parent by
    /// subtracting the parent's PageLeft, which gives the coordinate space used by Left.
    /// </summary>
    protected internal double XD2I(int Value)
    {
      double Result = Units.RvClass.CurrentDesigner.XD2I(Value);
      if (Parent != default(TRaveComponent)) 
      {
        Result = CheckFinite(Result - Parent.PageLeft);
      }
      return Result;
    }

    protected internal double YD2I(int Value)
    {
      double Result = Units.RvClass.CurrentDesigner.YD2I(Value);
      if (Parent != default(TRaveComponent)) 
      {
        Result = CheckFinite(Result - Parent.PageTop);
      }
      return Result;
    }

    [return: HRGN]
    protected internal uint SetClipped(TCanvas Canvas)
    {
      // A 1x1 region is created only to receive a copy of the canvas's current clip region. If
      // GetClipRgn reports no region or an error, the handle is deleted and 0 is returned, meaning
      // there was no clip to restore.
      uint Result = (uint) Elrevia.Vcl.Units.Windows.CreateRectRgn(0, 0, 1, 1);
      if (Elrevia.Vcl.Units.Windows.GetClipRgn(Canvas.Handle, (IntPtr) Result) <= 0) 
      {
        Elrevia.Vcl.Units.Windows.DeleteObject((IntPtr) Result);
        Result = 0;
      }
      // CreateRectRgn leaves out its right and bottom edges, so one device unit is added there to
      // keep the control's last column and row inside the clip.
      uint TempRgn = (uint) Elrevia.Vcl.Units.Windows.CreateRectRgn(XI2D(PageLeft), YI2D(PageTop), XI2D(PageRight) + 1, YI2D(PageBottom) + 1);
      Elrevia.Vcl.Units.Windows.ExtSelectClipRgn(Canvas.Handle, (IntPtr) TempRgn, 1);
      // ExtSelectClipRgn copies the region, so the temporary handle can be deleted at once. The
      // returned saved handle must later go to SetUnclipped.
      Elrevia.Vcl.Units.Windows.DeleteObject((IntPtr) TempRgn);
      return Result;
    }

    /// <summary>
    /// Pair with SetClipped: this restores the saved clip, or passing 0 removes clipping, and then
    /// deletes the saved region handle so it is not leaked.
    /// </summary>
    protected internal void SetUnclipped(TCanvas Canvas, [HRGN]uint SaveRgn)
    {
      Elrevia.Vcl.Units.Windows.SelectClipRgn(Canvas.Handle, (IntPtr) SaveRgn);
      if (SaveRgn != 0) 
      {
        Elrevia.Vcl.Units.Windows.DeleteObject((IntPtr) SaveRgn);
      }
    }

    /// <summary>
    /// Converts a page point into the parent's client coordinates by subtracting the parent's page
    /// offset. With no parent, page and client coordinates coincide and the point comes back
    /// unchanged.
    /// </summary>
    protected internal TRavePoint PageToClient(TRavePoint Point)
    {
      TRavePoint Result = Point;
      if (Parent != default(TRaveComponent)) 
      {
        Result.X = CheckFinite(Result.X - Parent.PageLeft);
        Result.Y = CheckFinite(Result.Y - Parent.PageTop);
      }
      return Result;
    }

    /// <summary>
    /// Exact inverse of PageToClient: the parent's page offset is added back.
    /// </summary>
    protected internal TRavePoint ClientToPage(TRavePoint Point)
    {
      TRavePoint Result = Point;
      if (Parent != default(TRaveComponent)) 
      {
        Result.X = CheckFinite(Result.X + Parent.PageLeft);
        Result.Y = CheckFinite(Result.Y + Parent.PageTop);
      }
      return Result;
    }

    protected internal override void AssignTo(MarshalByRefObject Dest)
    {
      System.Reflection.MemberInfo P;
      int i;
      MarshalByRefObject Src;
      // The copy works in either direction of inheritance. If Dest is of this class or a
      // descendant, the property list comes from this control's class; if this control descends
      // from Dest's class, the list comes from Dest's class. Either way only properties both
      // objects have are used. Unrelated objects go to the base implementation.
      if (ClassType().InstanceType.IsInstanceOfType(Dest)) 
      {
        Src = this;
      }
      else if (TObjectHelper.ClassType(Dest).InstanceType.IsInstanceOfType(this)) // Can also copy Classes!!!
      {
        Src = Dest;
      }
      else 
      {
        base.AssignTo(Dest);
        return;
      }
      // Src only selects which class's property list is enumerated; values are always read from
      // this and written to Dest.
      System.Reflection.MemberInfo[] PropInfos = TypInfo.GetPropInfos(TObjectHelper.ClassInfo(Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc(Src)));
  
      // A null property list counts as empty, so nothing is copied.
      int Count = (PropInfos != default(System.Reflection.MemberInfo[])) ? PropInfos.Length : 0;
      for (i = 0; i < Count; i++) 
      {
        P = PropInfos[i];
        // Identity, lock state, the mirror link and position (Left, Top) are never copied, so a
        // mirror keeps its own name and place while taking size and appearance from its source.
        if (Units.RpDefine.RaveCompareText(P.Name, "Name") != 0 && Units.RpDefine.RaveCompareText(P.Name, "DevLocked") != 0 && Units.RpDefine.RaveCompareText(P.Name, "Locked") != 0 && Units.RpDefine.RaveCompareText(P.Name, "Mirror") != 0 && Units.RpDefine.RaveCompareText(P.Name, "Top") != 0 && Units.RpDefine.RaveCompareText(P.Name, "Left") != 0) 
        {
          // Class-typed properties whose class inherits from the event prototype are skipped, so
          // event objects are not shared between source and mirror.
          if (TPropInfoHelper.TypeKind(P) != Elrevia.Vcl.TTypeKind.tkClass || !TObjectHelper.InheritsFrom(TypInfo.GetTypeData(TPropInfoHelper.TypeInfo(P)).ClassType(), TRaveEvent.TRaveEventClassInfo.eventPrototype)) 
          {
            // Each type kind goes through the matching TypInfo getter and setter; enumerations,
            // sets, chars and integers all travel as ordinal values. Kinds not listed here are not
            // copied.
            switch (TPropInfoHelper.TypeKind(P)) 
            {
              case Elrevia.Vcl.TTypeKind.tkEnumeration :
                TypInfo.SetOrdProp(Dest, P, TypInfo.GetOrdProp(this, P));
                break;
              case Elrevia.Vcl.TTypeKind.tkSet :
                TypInfo.SetOrdProp(Dest, P, TypInfo.GetOrdProp(this, P));
                break;
              case Elrevia.Vcl.TTypeKind.tkClass :
                // Only the object reference is assigned, so afterwards Dest and this point to the
                // same object.
                TypInfo.SetObjectProp(Dest, P, TypInfo.GetObjectProp(this, P, null), true);
                break;
              case Elrevia.Vcl.TTypeKind.tkWChar :
                TypInfo.SetOrdProp(Dest, P, TypInfo.GetOrdProp(this, P));
                break;
              case Elrevia.Vcl.TTypeKind.tkInteger :
                TypInfo.SetOrdProp(Dest, P, TypInfo.GetOrdProp(this, P));
                break;
              case Elrevia.Vcl.TTypeKind.tkChar :
                TypInfo.SetOrdProp(Dest, P, TypInfo.GetOrdProp(this, P));
                break;
              case Elrevia.Vcl.TTypeKind.tkFloat :
                TypInfo.SetFloatProp(Dest, P, TypInfo.GetFloatProp(this, P));
                break;
              case Elrevia.Vcl.TTypeKind.tkString :
                TypInfo.SetStrProp(Dest, P, TypInfo.GetStrProp(this, P));
                break;
              case Elrevia.Vcl.TTypeKind.tkLString :
                TypInfo.SetStrProp(Dest, P, TypInfo.GetStrProp(this, P));
                break;
              case Elrevia.Vcl.TTypeKind.tkWString :
                TypInfo.SetStrProp(Dest, P, TypInfo.GetStrProp(this, P));
                break;
              case Elrevia.Vcl.TTypeKind.tkVariant :
                TypInfo.SetVariantProp(Dest, P, TypInfo.GetVariantProp(this, P));
                break;
              case Elrevia.Vcl.TTypeKind.tkMethod :
                TypInfo.SetMethodProp(Dest, P, TypInfo.GetMethodProp(this, P));
                break;
            }
          }
        }
      }
    }

    protected internal virtual void SetText(string Value)
    {
    }

    protected internal virtual string GetText()
    {
      string Result = "";
      return Result;
    }

    protected internal virtual void SetFontJustify(TPrintJustify Value)
    {
    }

    protected internal virtual TPrintJustify GetFontJustify()
    {
      TPrintJustify Result = TPrintJustify.pjLeft;
      return Result;
    }

    protected internal virtual void SetForeColor(TColor Value)
    {
    }

    protected internal virtual TColor GetForeColor()
    {
      TColor Result = (TColor) Graphics.clNone;
      return Result;
    }

    protected internal virtual void SetBackColor(TColor Value)
    {
    }

    protected internal virtual TColor GetBackColor()
    {
      TColor Result = (TColor) Graphics.clNone;
      return Result;
    }

    protected internal virtual void SetFillStyle(TRaveFillStyle Value)
    {
    }

    protected internal virtual TRaveFillStyle GetFillStyle()
    {
      TRaveFillStyle Result = TRaveFillStyle.fsNone;
      return Result;
    }

    protected internal virtual void SetLineWidth(double Value)
    {
    }

    protected internal virtual double GetLineWidth()
    {
      double Result = -1F;
      return Result;
    }

    protected internal virtual void SetLineWidthType(TLineWidthType Value)
    {
    }

    protected internal virtual TLineWidthType GetLineWidthType()
    {
      TLineWidthType Result = TLineWidthType.wtPixels;
      return Result;
    }

    protected internal virtual void SetLineStyle(TPenStyle Value)
    {
    }

    protected internal virtual TPenStyle GetLineStyle()
    {
      TPenStyle Result = TPenStyle.psSolid;
      return Result;
    }

    protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
    {
      base.Changing(OldItem, NewItem);
      // If this control's source is being replaced, it follows the new item through the Mirror
      // setter, which unlinks the old source and registers with the new one; a null NewItem
      // detaches it.
      if (Mirror != default(TRaveControl) && Equals(Mirror, OldItem)) 
      {
        Mirror = (TRaveControl) NewItem;
      }
      // If a control that mirrors this one is being removed, with NewItem null, it is taken out of
      // this control's mirror list.
      if (OldItem != default(TRaveComponent) && OldItem is TRaveControl && Equals((OldItem as TRaveControl).Mirror, this) && NewItem == default(TRaveComponent)) 
      {
        RemoveMirror(OldItem as TRaveControl);
      }
    }

    protected internal override bool GetDonePrinting()
    {
      // A mirroring control is done printing only when its own base check and its source both
      // report done.
      bool Result = base.GetDonePrinting();
      if (Result && Mirror != default(TRaveControl)) 
      {
        Result = Mirror.DonePrinting;
      }
      return Result;
    }

    protected internal virtual void AnchorAdjust(bool WidthChanging, double OldWidth, double NewWidth, bool HeightChanging, double OldHeight, double NewHeight)
    {
      // A mirror takes its geometry from its source, so the adjustment is handed to the source and
      // this control's own anchors are not applied.
      if (Mirror != default(TRaveControl)) 
      {
        Mirror.AnchorAdjust(WidthChanging, OldWidth, NewWidth, HeightChanging, OldHeight, NewHeight);
        return;
      }
      if (WidthChanging) 
      {
        // HAnchor comes from the low four bits of Anchor. Example: when the parent grows from 100
        // to 140, a right anchor adds 40 to Left, a centre anchor adds 20, and a stretch anchor
        // adds 40 to Width.
        switch (HAnchor) 
        {
          case TRaveHAnchor.anhLeft :
            break;
          case TRaveHAnchor.anhRight :
            Left = CheckFinite(Left + (NewWidth - OldWidth));
            break;
          case TRaveHAnchor.anhCenter :
            Left = CheckFinite(Left + (NewWidth - OldWidth) / 2F);
            break;
          case TRaveHAnchor.anhStretch :
            Width = CheckFinite(Width + (NewWidth - OldWidth));
            break;
          case TRaveHAnchor.anhResize :
            // Scales position and size in proportion to the parent. With Left 10, Width 30 and the
            // parent going from 100 to 200, the result is Left 20 and Width 60. The step is
            // skipped when the old width is (nearly) zero, so there is no division by zero.
            if (!Units.RvUtil.FEQ(OldWidth, 0)) 
            {
              Left = CheckFinite(Left * (NewWidth / OldWidth));
              Width = CheckFinite(Width * (NewWidth / OldWidth));
            }
            break;
          case TRaveHAnchor.anhSpread :
            // Scales Left across the free space left over beside the control. With Left 20, Width
            // 10 and the parent going from 110 to 210, Left becomes 20*200/100 = 40. It is skipped
            // when the old parent width equals Width, where the divisor would be zero.
            if (!Units.RvUtil.FEQ(OldWidth, Width)) 
            {
              Left = CheckFinite(Left * (NewWidth - Width) / (OldWidth - Width));
            }
            break;
        }
      }
      if (HeightChanging) 
      {
        // Vertical counterpart of the switch above, driven by the high four bits of Anchor.
        switch (VAnchor) 
        {
          case TRaveVAnchor.anvTop :
            break;
          case TRaveVAnchor.anvBottom :
            Top = CheckFinite(Top + (NewHeight - OldHeight));
            break;
          case TRaveVAnchor.anvCenter :
            Top = CheckFinite(Top + (NewHeight - OldHeight) / 2F);
            break;
          case TRaveVAnchor.anvStretch :
            Height = CheckFinite(Height + (NewHeight - OldHeight));
            break;
          case TRaveVAnchor.anvResize :
            if (!Units.RvUtil.FEQ(OldHeight, 0)) 
            {
              Top = CheckFinite(Top * (NewHeight / OldHeight));
              Height = CheckFinite(Height * (NewHeight / OldHeight));
            }
            break;
          case TRaveVAnchor.anvSpread :
            if (!Units.RvUtil.FEQ(OldHeight, Height)) 
            {
              Top = CheckFinite(Top * (NewHeight - Height) / (OldHeight - Height));
            }
            break;
        }
      }
    }

    #region SetLeft

    protected internal virtual double GetLeft()
    {
      double Result = FLeft;
      return Result;
    }

    protected internal virtual void SetLeft(double Value)
    {
      // FNE compares with a tolerance, so a value that differs only by float noise does not
      // trigger ResizeAll.
      if (Units.RvUtil.FNE(Value, FLeft)) 
      {
        FLeft = Value;
        ResizeAll();
      }
    }

    #endregion SetLeft
    #region SetTop

    protected internal virtual double GetTop()
    {
      double Result = FTop;
      return Result;
    }

    protected internal virtual void SetTop(double Value)
    {
      if (Units.RvUtil.FNE(Value, FTop)) 
      {
        FTop = Value;
        ResizeAll();
      }
    }

    #endregion SetTop
    #region SetWidth

    protected internal virtual double GetWidth()
    {
      double Result = FWidth;
      return Result;
    }

    protected internal virtual void SetWidth(double Value)
    {
      if (Units.RvUtil.FNE(Value, FWidth)) 
      {
        // Children are adjusted while FWidth still holds the old width, because AnchorAdjustAll
        // receives both the old and the new value.
        AnchorAdjustAll(true, FWidth, Value, false, 0F, 0F);
        // For a right-anchored control, Left moves by the shrink so the right edge stays fixed:
        // Left 50 with Width 100 changing to 80 gives Left 70, and the right edge stays at 150.
        // While loading, the stored Left is kept as it is.
        if (HAnchor == TRaveHAnchor.anhRight && (ControlStyle & TRaveComponentStyleSet.rcsLoading) == 0) 
        {
          FLeft = CheckFinite(FLeft + (FWidth - Value));
        }
        FWidth = Value;
        ResizeAll();
      }
    }

    #endregion SetWidth
    #region SetHeight

    protected internal virtual double GetHeight()
    {
      double Result = FHeight;
      return Result;
    }

    /// <summary>
    /// Same as SetWidth for the vertical axis. The bottom-anchor shift here is also skipped while
    /// loading.
    /// </summary>
    protected internal virtual void SetHeight(double Value)
    {
      // With a bottom anchor, Height going from 60 to 40 at Top 10 moves FTop to 30, so the bottom
      // stays at 70.
      if (Units.RvUtil.FNE(Value, FHeight)) 
      {
        AnchorAdjustAll(false, 0F, 0F, true, FHeight, Value);
        if (VAnchor == TRaveVAnchor.anvBottom && (ControlStyle & TRaveComponentStyleSet.rcsLoading) == 0) 
        {
          FTop = CheckFinite(FTop + (FHeight - Value));
        }
        FHeight = Value;
        ResizeAll();
      }
    }

    #endregion SetHeight

    /// <summary>
    /// Built from the virtual Left and Width getters, so descendant overrides are included.
    /// </summary>
    protected internal double GetRight()
    {
      double Result;
      Result = CheckFinite(Left + Width);
      return Result;
    }

    protected internal void SetRight(double Value)
    {
      // Moves the control so its right edge lands on Value while Width stays the same: Width 30
      // and Value 100 give Left 70.
      if (Units.RvUtil.FNE(Left, CheckFinite(Value - Width))) 
      {
        Left = CheckFinite(Value - Width);
        ResizeAll();
      }
    }

    protected internal double GetBottom()
    {
      double Result;
      Result = CheckFinite(Top + Height);
      return Result;
    }

    protected internal void SetBottom(double Value)
    {
      // Same as SetRight for the vertical axis: Top moves so the bottom edge lands on Value, and
      // Height is kept.
      if (Units.RvUtil.FNE(Top, CheckFinite(Value - Height))) 
      {
        Top = CheckFinite(Value - Height);
        ResizeAll();
      }
    }

    /// <summary>
    /// Absolute page position: Left plus the mirror offset plus the parent's own page position. The
    /// recursion goes up through every ancestor until a parent is null.
    /// </summary>
    protected internal override double GetPageLeft()
    {
      double Result;
      Result = CheckFinite(Left + FMirrorPoint.X);
      if (Parent != default(TRaveComponent)) 
      {
        Result = CheckFinite(Result + Parent.PageLeft);
      }
      return Result;
    }

    protected internal override double GetPageTop()
    {
      double Result;
      Result = CheckFinite(Top + FMirrorPoint.Y);
      if (Parent != default(TRaveComponent)) 
      {
        Result = CheckFinite(Result + Parent.PageTop);
      }
      return Result;
    }

    protected internal override double GetPageRight()
    {
      double Result;
      // PageRight and PageBottom are derived from the page origin plus size, so they include the
      // mirror offset and all parent offsets too.
      Result = CheckFinite(PageLeft + Width);
      return Result;
    }

    protected internal override double GetPageBottom()
    {
      double Result;
      Result = CheckFinite(PageTop + Height);
      return Result;
    }

    #region SetBoundsRect

    protected internal void SetBoundsRect(TRaveRect Rect)
    {
      // DisableResize stays true while the four setters run, and the finally block clears it even
      // if a setter throws. One combined AnchorAdjustAll and one ResizeAll then follow, based on
      // the sizes recorded before the change.
      DisableResize = true;
      double OldWidth, OldHeight;
      try 
      {
        Left = Rect.Left;
        Top = Rect.Top;
        OldWidth = Width;
        // A rectangle whose Right is less than its Left gives a negative width; it is not
        // normalized here, unlike in SetSize.
        Width = CheckFinite(Rect.Right - Rect.Left);
        OldHeight = Height;
        Height = CheckFinite(Rect.Bottom - Rect.Top);
      }
      finally 
      {
        DisableResize = false;
      }
      AnchorAdjustAll(Units.RvUtil.FNE(OldWidth, Width), OldWidth, Width, Units.RvUtil.FNE(OldHeight, Height), OldHeight, Height);
      ResizeAll();
    }

    #endregion SetBoundsRect

    /// <summary>
    /// Returned in parent-relative coordinates; IsSelectPoint compares it against points converted
    /// with PageToClient.
    /// </summary>
    protected internal TRaveRect GetBoundsRect()
    {
      TRaveRect Result;
      Result.Left = Left;
      Result.Top = Top;
      Result.Right = Right;
      Result.Bottom = Bottom;
      return Result;
    }

    /// <summary>
    /// The byte is stored as given, with no check; the high and low four bits are split later by
    /// GetVAnchor and GetHAnchor.
    /// </summary>
    protected internal void SetAnchor(byte Value)
    {
      FAnchor = Value;
    }

    /// <summary>
    /// Records the designed geometry through the public getters, after the base has saved its own
    /// state.
    /// </summary>
    protected internal override void SaveDesigned()
    {
      base.SaveDesigned();
      FDesLeftx = Left;
      FDesTopx = Top;
      FDesWidthx = Width;
      FDesHeightx = Height;
    }

    protected internal override void RestoreDesigned()
    {
      // A mirror restores only its own position; its size is restored by its source's
      // RestoreDesigned. Fields are written directly, bypassing the setters, so no anchor
      // adjustment or ResizeAll runs.
      if (Mirror != default(TRaveControl)) 
      {
        FLeft = FDesLeftx;
        FTop = FDesTopx;
        Mirror.RestoreDesigned();
      }
      else 
      {
        FLeft = FDesLeftx;
        FTop = FDesTopx;
        FWidth = FDesWidthx;
        FHeight = FDesHeightx;
      }
      base.RestoreDesigned();
    }

    protected internal override void SaveAdjusted()
    {
      // The source's adjusted geometry is saved before this control's own, so a mirror's source
      // always has its snapshot taken too.
      base.SaveAdjusted();
      if (Mirror != default(TRaveControl)) 
      {
        Mirror.SaveAdjusted();
      }
      FAdjLeft = Left;
      FAdjTop = Top;
      FAdjWidth = Width;
      FAdjHeight = Height;
    }

    protected internal override void RestoreAdjusted()
    {
      // Same split as RestoreDesigned: position comes back from the adjusted snapshot, and size is
      // left to the source when this control is a mirror.
      if (Mirror != default(TRaveControl)) 
      {
        FLeft = FAdjLeft;
        FTop = FAdjTop;
        Mirror.RestoreAdjusted();
      }
      else 
      {
        FLeft = FAdjLeft;
        FTop = FAdjTop;
        FWidth = FAdjWidth;
        FHeight = FAdjHeight;
      }
      base.RestoreAdjusted();
    }

    protected internal TRaveVAnchor GetVAnchor()
    {
      // The high four bits of Anchor give the vertical anchor's ordinal: Anchor 33 gives vertical
      // 2 and horizontal 1.
      TRaveVAnchor Result = (TRaveVAnchor) (byte)(FAnchor >> 4);
      return Result;
    }

    protected internal TRaveHAnchor GetHAnchor()
    {
      TRaveHAnchor Result = (TRaveHAnchor) (byte)(FAnchor & 15);
      return Result;
    }

    /// <summary>
    /// Adds eight sizing handles at the page-coordinate corners and edge midpoints. Indices 0-2 run
    /// along the top from left to right, 3 and 4 are the left and right middle, and 5-7 run along
    /// the bottom. PipSize and UpdatePips rely on this numbering.
    /// </summary>
    public virtual void CreatePips()
    {
      double XLeft = PageLeft;
      double YTop = PageTop;
      double XWid = Width;
      double YHgt = Height;
      Page.AddPip(0, this, (TCursor) Controls.crSizeNWSE, XLeft, YTop);
      Page.AddPip(1, this, (TCursor) Controls.crSizeNS, CheckFinite(XLeft + XWid / 2), YTop);
      Page.AddPip(2, this, (TCursor) Controls.crSizeNESW, CheckFinite(XLeft + XWid), YTop);
      Page.AddPip(3, this, (TCursor) Controls.crSizeWE, XLeft, CheckFinite(YTop + YHgt / 2));
      Page.AddPip(4, this, (TCursor) Controls.crSizeWE, CheckFinite(XLeft + XWid), CheckFinite(YTop + YHgt / 2));
      Page.AddPip(5, this, (TCursor) Controls.crSizeNESW, XLeft, CheckFinite(YTop + YHgt));
      Page.AddPip(6, this, (TCursor) Controls.crSizeNS, CheckFinite(XLeft + XWid / 2), CheckFinite(YTop + YHgt));
      Page.AddPip(7, this, (TCursor) Controls.crSizeNWSE, CheckFinite(XLeft + XWid), CheckFinite(YTop + YHgt));
    }

    /// <summary>
    /// Moves the existing handles to the current bounds; the index-to-position layout has to match
    /// CreatePips.
    /// </summary>
    public virtual void UpdatePips()
    {
      double XLeft = PageLeft;
      double YTop = PageTop;
      double XWid = Width;
      double YHgt = Height;
      Page.UpdatePip(0, this, XLeft, YTop);
      Page.UpdatePip(1, this, CheckFinite(XLeft + XWid / 2), YTop);
      Page.UpdatePip(2, this, CheckFinite(XLeft + XWid), YTop);
      Page.UpdatePip(3, this, XLeft, CheckFinite(YTop + YHgt / 2));
      Page.UpdatePip(4, this, CheckFinite(XLeft + XWid), CheckFinite(YTop + YHgt / 2));
      Page.UpdatePip(5, this, XLeft, CheckFinite(YTop + YHgt));
      Page.UpdatePip(6, this, CheckFinite(XLeft + XWid / 2), CheckFinite(YTop + YHgt));
      Page.UpdatePip(7, this, CheckFinite(XLeft + XWid), CheckFinite(YTop + YHgt));
    }

    /// <summary>
    /// X and Y are drag offsets from the pip's original rectangle. TempP1 holds the fixed edges and
    /// TempP2 the moving ones; the middle-top and middle-bottom pips (1, 6) keep both X edges, and
    /// the middle-left and middle-right pips (3, 4) keep both Y edges.
    /// </summary>
    public virtual void PipSize(TRavePip RavePip, double X, double Y)
    {
      TRaveRect TempRect;
      TRavePoint TempP1;
      TRavePoint TempP2;
      byte Swapped = 0;
      if (RavePip.Index == 0 || RavePip.Index == 3 || RavePip.Index == 5) 
      {
        TempP1.X = RavePip.OrigRect.Right;
        TempP2.X = CheckFinite(RavePip.OrigRect.Left + X);
      }
      else if (RavePip.Index == 1 || RavePip.Index == 6) 
      {
        TempP1.X = RavePip.OrigRect.Left;
        TempP2.X = RavePip.OrigRect.Right;
      }
      else 
      {
        TempP1.X = RavePip.OrigRect.Left;
        TempP2.X = CheckFinite(RavePip.OrigRect.Right + X);
      }
      if (RavePip.Index < 3) 
      {
        TempP1.Y = RavePip.OrigRect.Bottom;
        TempP2.Y = CheckFinite(RavePip.OrigRect.Top + Y);
      }
      else if (RavePip.Index >= 3 && RavePip.Index < 5) 
      {
        TempP1.Y = RavePip.OrigRect.Top;
        TempP2.Y = RavePip.OrigRect.Bottom;
      }
      else 
      {
        TempP1.Y = RavePip.OrigRect.Top;
        TempP2.Y = CheckFinite(RavePip.OrigRect.Bottom + Y);
      }
      (Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TRaveControl.cs).ModifyRaveRect(ref TempP1, ref TempP2);
      if (RavePip.Index == 0 || RavePip.Index == 3 || RavePip.Index == 5) 
      {
        TempRect.Left = TempP2.X;
      }
      else 
      {
        TempRect.Left = TempP1.X;
      }
      // The right edge comes from the moving point for every pip on the right side or in the
      // middle column, and from the fixed point for pips 0, 3 and 5.
      if (RavePip.Index >= 1 && RavePip.Index < 3 || RavePip.Index == 4 || RavePip.Index >= 6 && RavePip.Index < 8) 
      {
        TempRect.Right = TempP2.X;
      }
      else 
      {
        TempRect.Right = TempP1.X;
      }
      // Dragging past the opposite edge flips the rectangle. The edges are swapped, the pip's
      // original edges are swapped to match, and bit 1 of Swapped is set. Example: pip 2 with
      // OrigRect from 10 to 50 dragged by X=-60 gives Right -10, which becomes Left -10 and Right
      // 10. X is reused as the swap temporary.
      if (Units.RvUtil.FLT(TempRect.Right, TempRect.Left)) 
      {
        X = TempRect.Right;
        TempRect.Right = TempRect.Left;
        TempRect.Left = X;
        X = RavePip.OrigRect.Right;
        RavePip.OrigRect.Right = RavePip.OrigRect.Left;
        RavePip.OrigRect.Left = X;
        Swapped = (byte) (Swapped + 1);
      }
      if (RavePip.Index < 3) 
      {
        TempRect.Top = TempP2.Y;
      }
      else 
      {
        TempRect.Top = TempP1.Y;
      }
      if (RavePip.Index >= 3 && RavePip.Index < 8) 
      {
        TempRect.Bottom = TempP2.Y;
      }
      else 
      {
        TempRect.Bottom = TempP1.Y;
      }
      // Vertical flip check, marked by bit 2, so Swapped ends as 1, 2 or 3.
      if (Units.RvUtil.FLT(TempRect.Bottom, TempRect.Top)) 
      {
        X = TempRect.Bottom;
        TempRect.Bottom = TempRect.Top;
        TempRect.Top = X;
        X = RavePip.OrigRect.Bottom;
        RavePip.OrigRect.Bottom = RavePip.OrigRect.Top;
        RavePip.OrigRect.Top = X;
        Swapped = (byte) (Swapped + 2);
      }
      if (Swapped > 0) 
      {
        // Row Swapped-1 and column RavePip.Index of the PipPartner table give the index of the pip
        // that now sits under the cursor, and the page switches the drag to that pip.
        Swapped = (byte) ai.PipPartner[Swapped - 1, RavePip.Index];
        Page.SwitchPips(RavePip, Swapped);
      }
      // Assigning through BoundsRect applies anchor adjustment and ResizeAll in one pass.
      BoundsRect = TempRect;
    }

    public virtual bool IsSelectPoint(TRavePoint Point)
    {
      // The page point is converted to parent-client coordinates because BoundsRect is
      // parent-relative. Hidden controls fail at the first test, and the parent can still veto the
      // selection.
      bool Result = Visible && Units.RvUtil.PtInRaveRect(BoundsRect, PageToClient(Point)) && Parent.CanSelect(this);
      return Result;
    }

    /// <summary>
    /// The base control is never picked by a selection rectangle; descendants override this.
    /// </summary>
    public virtual bool InSelectRect(TRaveRect Rect)
    {
      bool Result = false;
      return Result;
    }

    #region SetPos

    public void SetPos(double ALeft, double ATop)
    {
      // Uses exact comparison, unlike the tolerance checks in the single setters, so any
      // difference at all leads to a move and a ResizeAll.
      if ((ALeft != Left || ATop != Top)) 
      {
        DisableResize = true;
        try 
        {
          Left = ALeft;
          Top = ATop;
        }
        finally 
        {
          DisableResize = false;
        }
        ResizeAll();
      }
    }

    #endregion SetPos

    /// <summary>
    /// P1 and P2 can be any two opposite corners. After the hook they are normalized: P1 (50,10)
    /// and P2 (20,40) give Left 20, Top 10, Width 30 and Height 30.
    /// </summary>
    public virtual void SetSize(TRavePoint P1, TRavePoint P2)
    {
      (Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TRaveControl.cs).ModifyRaveRect(ref P1, ref P2);
      DisableResize = true;
      double OldWidth, OldHeight;
      try 
      {
        Left = Units.RvUtil.MinF(P1.X, P2.X);
        Top = Units.RvUtil.MinF(P1.Y, P2.Y);
        OldWidth = Width;
        Width = CheckFinite(Math.Abs(CheckFinite(P1.X - P2.X)));
        OldHeight = Height;
        Height = CheckFinite(Math.Abs(CheckFinite(P1.Y - P2.Y)));
      }
      finally 
      {
        DisableResize = false;
      }
      AnchorAdjustAll(Units.RvUtil.FNE(OldWidth, Width), OldWidth, Width, Units.RvUtil.FNE(OldHeight, Height), OldHeight, Height);
      ResizeAll();
    }

    public virtual void Resize()
    {
      // Redrawing and moving the pips happen only in the designer while no print job is running.
      if (Units.RvDefine.InDesigner && !Units.RvProj.ProjectManager.Printing) 
      {
        Invalidate();
        UpdatePips();
      }
    }

    public override bool AllowPrint()
    {
      bool Result = Visible;
      // When the parent is the component continuing onto a new page, only controls stretched
      // vertically with it are printed there; every other visible control is held back.
      if (Result && Units.RvClass.ContinuationComponent != default(TRaveComponent) && Equals(Units.RvClass.ContinuationComponent, Parent)) 
      {
        Result = VAnchor == TRaveVAnchor.anvStretch;
      }
      return Result;
    }

    #region Properties

    /// <summary>
    /// The xDes properties expose the snapshot taken by SaveDesigned, and the Adj properties below
    /// expose the one taken by SaveAdjusted.
    /// </summary>
    [Browsable(false)]
    public double xDesLeft
    {
      get
      {
        double Result = FDesLeftx;
        return Result;
      }
    }

    [Browsable(false)]
    public double xDesTop
    {
      get
      {
        double Result = FDesTopx;
        return Result;
      }
    }

    [Browsable(false)]
    public double xDesWidth
    {
      get
      {
        double Result = FDesWidthx;
        return Result;
      }
    }

    [Browsable(false)]
    public double xDesHeight
    {
      get
      {
        double Result = FDesHeightx;
        return Result;
      }
    }

    [Browsable(false)]
    public double AdjLeft
    {
      get
      {
        double Result = FAdjLeft;
        return Result;
      }
    }

    [Browsable(false)]
    public double AdjTop
    {
      get
      {
        double Result = FAdjTop;
        return Result;
      }
    }

    [Browsable(false)]
    public double AdjWidth
    {
      get
      {
        double Result = FAdjWidth;
        return Result;
      }
    }

    [Browsable(false)]
    public double AdjHeight
    {
      get
      {
        double Result = FAdjHeight;
        return Result;
      }
    }

    [Browsable(false)]
    public TRaveVAnchor VAnchor
    {
      get
      {
        TRaveVAnchor Result = GetVAnchor();
        return Result;
      }
    }

    [Browsable(false)]
    public TRaveHAnchor HAnchor
    {
      get
      {
        TRaveHAnchor Result = GetHAnchor();
        return Result;
      }
    }

    [Browsable(false)]
    public TCursor Cursor
    {
      get
      {
        TCursor Result = FCursor;
        return Result;
      }
      set
      {
        FCursor = value;
      }
    }

    /// <summary>
    /// The FontAttr indexer hands each attribute slot to the virtual GetFontAttr and SetFontAttr,
    /// which descendants override.
    /// </summary>
    [Browsable(false), System.Runtime.CompilerServices.IndexerName("FontAttr")]
    public TRaveFont this[TFontAttribute Index]
    {
      get
      {
        TRaveFont Result = GetFontAttr(Index);
        return Result;
      }
      set
      {
        SetFontAttr(Index, value);
      }
    }

    [Browsable(false)]
    public TPrintJustify FontJustify
    {
      get
      {
        TPrintJustify Result = GetFontJustify();
        return Result;
      }
      set
      {
        SetFontJustify(value);
      }
    }

    [Browsable(false)]
    public TColor BackColor
    {
      get
      {
        TColor Result = GetBackColor();
        return Result;
      }
      set
      {
        SetBackColor(value);
      }
    }

    [Browsable(false)]
    public TColor ForeColor
    {
      get
      {
        TColor Result = GetForeColor();
        return Result;
      }
      set
      {
        SetForeColor(value);
      }
    }

    [Browsable(false)]
    public TRaveFillStyle FillStyle
    {
      get
      {
        TRaveFillStyle Result = GetFillStyle();
        return Result;
      }
      set
      {
        SetFillStyle(value);
      }
    }

    [Browsable(false)]
    public string Text
    {
      get
      {
        string Result = GetText();
        return Result;
      }
      set
      {
        SetText(value);
      }
    }

    [Browsable(false)]
    public double LineWidth
    {
      get
      {
        double Result = GetLineWidth();
        return Result;
      }
      set
      {
        SetLineWidth(value);
      }
    }

    [Browsable(false)]
    public TLineWidthType LineWidthType
    {
      get
      {
        TLineWidthType Result = GetLineWidthType();
        return Result;
      }
      set
      {
        SetLineWidthType(value);
      }
    }

    [Browsable(false)]
    public TPenStyle LineStyle
    {
      get
      {
        TPenStyle Result = GetLineStyle();
        return Result;
      }
      set
      {
        SetLineStyle(value);
      }
    }

    [Browsable(false)]
    public TRaveRect BoundsRect
    {
      get
      {
        TRaveRect Result = GetBoundsRect();
        return Result;
      }
      set
      {
        SetBoundsRect(value);
      }
    }

    [Browsable(false)]
    public double Left
    {
      get
      {
        double Result = GetLeft();
        return Result;
      }
      set
      {
        SetLeft(value);
      }
    }

    [Browsable(false)]
    public double Right
    {
      get
      {
        double Result = GetRight();
        return Result;
      }
      set
      {
        SetRight(value);
      }
    }

    [Browsable(false)]
    public double Top
    {
      get
      {
        double Result = GetTop();
        return Result;
      }
      set
      {
        SetTop(value);
      }
    }

    [Browsable(false)]
    public double Bottom
    {
      get
      {
        double Result = GetBottom();
        return Result;
      }
      set
      {
        SetBottom(value);
      }
    }

    [Browsable(false)]
    public double Width
    {
      get
      {
        double Result = GetWidth();
        return Result;
      }
      set
      {
        SetWidth(value);
      }
    }

    [Browsable(false)]
    public double Height
    {
      get
      {
        double Result = GetHeight();
        return Result;
      }
      set
      {
        SetHeight(value);
      }
    }

    /// <summary>
    /// Offset added to Left and Top when page positions are computed; it is read here but never set
    /// in this class.
    /// </summary>
    [Browsable(false)]
    public TRavePoint MirrorPoint
    {
      get
      {
        TRavePoint Result = FMirrorPoint;
        return Result;
      }
    }

    /// <summary>
    /// Packed anchor byte: the low four bits hold the horizontal anchor and the high four bits the
    /// vertical anchor.
    /// </summary>
    [DefaultValue((short) 0), Browsable(true)]
    public byte Anchor
    {
      get
      {
        byte Result = FAnchor;
        return Result;
      }
      set
      {
        SetAnchor(value);
      }
    }

    /// <summary>
    /// The setter silently ignores a control of an unrelated class; see SetMirror.
    /// </summary>
    [Browsable(true)]
    public TRaveControl Mirror
    {
      get
      {
        TRaveControl Result = FMirror;
        return Result;
      }
      set
      {
        SetMirror(value);
      }
    }

    [DefaultValue((short) 0), Browsable(true)]
    public TDisplayOn DisplayOn
    {
      get
      {
        TDisplayOn Result = FDisplayOn;
        return Result;
      }
      set
      {
        FDisplayOn = value;
      }
    }

    #endregion Properties
  }
}
