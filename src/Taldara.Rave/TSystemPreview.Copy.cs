/*
 * Keeps the settings of a report preview and copies them into a TRvRenderPreview through
 * InitPreview. They cover window size and state, grid, margins, shadow, monochrome, rulers, zoom
 * and page layout. Monochrome and ShadowDepth refuse to be on together and ZoomFactor is clamped
 * to 10-200; the other properties store what they are given. The object owns one grid pen, made in
 * the constructor and freed by Dispose. Persistence and class-reference calls are forwarded to
 * TPersistentHelper and TObjectHelper.
 */
using Taldara.Rave.Units;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Elrevia.Delphi;

namespace Taldara.Rave
{
[Elrevia.Delphi.TUnitName("Taldara.Rave.RpSystem")]
public partial class TSystemPreview: MarshalByRefObject, IDisposable, IPersistent 
{
    /// <summary>
    /// Turning monochrome off always succeeds. Turning it on while ShadowDepth is above 0 only
    /// shows a message and leaves the field unchanged, without raising an exception.
    /// </summary>
    protected internal void SetMonochrome(bool Value)
    {
        if ((ShadowDepth > 0) & Value)
            Dialogs.ShowMessage
                ("Monochrome not allowed while shadows are in effect.\rChange ShadowDepth to 0 first");
        else
            FMonochrome = Value;
    }

    /// <summary>
    /// Mirrors SetMonochrome: a depth of 0 is always accepted, while a positive depth with
    /// monochrome on shows a message and is dropped.
    /// </summary>
    protected internal void SetShadowDepth(int Value)
    {
        if ((Value > 0) & Monochrome)
            Dialogs.ShowMessage
                ("Shadows not allowed while monochrome in effect.\rChange Monochrome to false first");
        else
            FShadowDepth = Value;
    }

    /// <summary>
    /// Values below 10 become 10 and values above 200 become 200: 5 gives 10, 250 gives 200 and 75
    /// stays 75. NaN fails both tests and is stored as given.
    /// </summary>
    protected internal void SetZoomFactor(double Value)
    {
        if (Value < 10)
            FZoomFactor = 10;
        else if (Value > 200)
            FZoomFactor = 200;
        else
            FZoomFactor = Value;
    }

    /// <summary>
    /// The values set here equal the DefaultValue attributes on the properties that carry one, so
    /// change both together. ZoomFactor, MarginPercent and the grid spacings have no such
    /// attribute.
    /// </summary>
    public TSystemPreview() 
	{
        TPersistentHelper.Create(this);
		FFormWidth = 615;
		FFormHeight = 450;
		FFormState = TWindowState.wsNormal;
		FGridHoriz = 0;
		// The one owned resource; Dispose frees it.
		FGridPen = new TPen();
		FGridVert = 0;
		FMarginMethod = TMarginMethod.mmFixed;
		FMarginPercent = 0;
		FMonochrome = false;
		FRulerType = TRulerType.rtNone;
		FShadowDepth = 0;
		FZoomFactor = 100;
		FZoomInc = 10;
		FPagesWide = 1;
		FPagesHigh = 1;
		FPageInc = 1;
    }

	public virtual void Dispose()
	{
        // The flag makes further calls do nothing. FreeAndNil takes a ref object, so the pen goes
        // through a local and the nulled result is copied back, which leaves FGridPen null.
        if (!Disposed_)
		{
			object GridPenObj = FGridPen;
			SysUtils.FreeAndNil(ref GridPenObj);
			FGridPen = GridPenObj as TPen;
			Disposed_ = true;
		}
	}

	/// <summary>
	/// Copies every setting onto the given preview through its properties, so whatever those
	/// setters do applies there. The grid pen is handed over as this object's own pen instance, and
	/// a null argument throws on the first assignment.
	/// </summary>
	public void InitPreview(TRvRenderPreview RenderPreview)
	{
		TRvRenderPreview PreviewObj = RenderPreview;
		PreviewObj.GridHoriz = FGridHoriz;
		PreviewObj.GridPen = FGridPen;
		PreviewObj.GridVert = FGridVert;
		PreviewObj.MarginMethod = FMarginMethod;
		PreviewObj.MarginPercent = FMarginPercent;
		PreviewObj.ShadowDepth = FShadowDepth;
		PreviewObj.Monochrome = FMonochrome;
		PagesWide = FPagesWide;
		PagesHigh = FPagesHigh;
		PreviewObj.PageInc = FPageInc;
		PreviewObj.RulerType = FRulerType;
		PreviewObj.ZoomFactor = FZoomFactor;
		PreviewObj.ZoomInc = FZoomInc;
	}

	[DefaultValue(615)]
	[Browsable(true)]
	public int FormWidth
	{
		get { int result = FFormWidth; return result; }
		set { FFormWidth = value; }
	}

	[DefaultValue(450)]
	[Browsable(true)]
	public int FormHeight
	{
		get { int result = FFormHeight; return result; }
		set { FFormHeight = value; }
	}

	[DefaultValue(TWindowState.wsNormal)]
	[Browsable(true)]
	public TWindowState FormState
	{
		get { TWindowState result = FFormState; return result; }
		set { FFormState = value; }
	}

	[Browsable(true)]
	public double GridHoriz
	{
		get { double result = FGridHoriz; return result; }
		set { FGridHoriz = value; }
	}

	[Browsable(true)]
	public TPen GridPen	
	{
		// The getter hands out the owned pen itself, so changes made through it alter this
		// object's grid pen.
		get { TPen result = FGridPen; return result; }
		// Copies the given pen's settings into the owned pen; the caller keeps its own pen.
		// Dispose frees only the owned pen.
		set { FGridPen.Assign(value); }
	}

	[Browsable(true)]
	public double GridVert
	{
		get { double result = FGridVert; return result; }
		set { FGridVert = value; }
	}

	[DefaultValue(TMarginMethod.mmFixed)]
	[Browsable(true)]
	public TMarginMethod MarginMethod
	{
		get { TMarginMethod result = FMarginMethod; return result; }
		set { FMarginMethod = value; }
	}

	[Browsable(true)]
	public double MarginPercent
	{
		get { double result = FMarginPercent; return result; }
		set { FMarginPercent = value; }
	}

	[DefaultValue(false)]
	[Browsable(true)]
	public bool Monochrome
	{
		get { bool result = FMonochrome; return result; }
		// Goes through SetMonochrome, so the shadow check applies.
		set { SetMonochrome(value); }
	}

	[DefaultValue(1)]
	[Browsable(true)]
	public int PagesWide
	{
		get { int result = FPagesWide; return result; }
		set { FPagesWide = value; }
	}

	[DefaultValue(1)]
	[Browsable(true)]
	public int PagesHigh
	{
		get { int result = FPagesHigh; return result; }
		set { FPagesHigh = value; }
	}

	[DefaultValue(1)]
	[Browsable(true)]
	public int PageInc
	{
		get { int result = FPageInc; return result; }
		set { FPageInc = value; }
	}

	[DefaultValue(TRulerType.rtNone)]
	[Browsable(true)]
	public TRulerType RulerType
	{
		get { TRulerType result = FRulerType; return result; }
		set { FRulerType = value; }
	}

	[DefaultValue(0)]
	[Browsable(true)]
	public int ShadowDepth
	{
		get { int result = FShadowDepth; return result; }
		set { SetShadowDepth(value); }
	}

	[Browsable(true)]
	public double ZoomFactor
	{
		get { double result = FZoomFactor; return result; }
		// Goes through SetZoomFactor, so the 10-200 clamp applies.
		set { SetZoomFactor(value); }
	}

	[DefaultValue(10)]
	[Browsable(true)]
	public int ZoomInc
	{
		get { int result = FZoomInc; return result; }
		set { FZoomInc = value; }
	}

    /// <summary>
    /// Each protected virtual method is also the target of the explicit IPersistent member below
    /// it, so an override changes both ways of calling.
    /// </summary>
    protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
    void IPersistent.AssignTo(MarshalByRefObject Dest) { this.AssignTo(Dest); }

    protected internal virtual void DefineProperties(TFiler Filer) { TPersistentHelper.DefineProperties(this, Filer); }
    void IPersistent.DefineProperties(TFiler Filer) { this.DefineProperties(Filer); }

    protected internal virtual MarshalByRefObject GetOwner() { return TPersistentHelper.GetOwner(this); }
    MarshalByRefObject IPersistent.GetOwner() { return this.GetOwner(); }

    /// <summary>
    /// Runs the RpSystem unit's static constructor first, so its initialization happens before any
    /// TSystemPreview is used.
    /// </summary>
    static TSystemPreview()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpSystem).TypeHandle);
    }

    [System.CLSCompliant(false)]
    [ComVisible(false)]
    public class PreviewClassRef : Elrevia.Delphi.ClassRef
    {
        /// <summary>
        /// The type handle ties this class reference to TSystemPreview.
        /// </summary>
        public PreviewClassRef() : base() { FInstanceTypeHandle = typeof(TSystemPreview).TypeHandle; }
        static PreviewClassRef()
        {
            // One class-reference instance is created at type initialization, and then
            // TSystemPreview's own static constructor is forced to run.
            su = new TSystemPreview.PreviewClassRef();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSystemPreview).TypeHandle);
        }
        /// <summary>
        /// Returns a new preview with the constructor's defaults, typed as object.
        /// </summary>
        public virtual object CreatePreview() { object result = new TSystemPreview(); return result; }
    } 

    #region Elrevia Helper Methods

    public virtual void Assign(MarshalByRefObject Source) { TPersistentHelper.Assign(this, Source); }
    public virtual string GetNamePath() { return TPersistentHelper.GetNamePath(this); }
    public virtual IDesignerNotify GetRootDesigner() { return TPersistentHelper.GetRootDesigner(this); }

    public void Free() {TObjectHelper.Free(this);}
    public ClassRef ClassType() { return TObjectHelper.ClassType(this); }
    /// <summary>
    /// These static methods take the class reference as Self and forward to TObjectHelper.
    /// </summary>
    [TMethod(4u)] 
    public static string ClassName(TSystemPreview.PreviewClassRef Self) { return TObjectHelper.ClassName(Self); }
    [TMethod(4u)] 
    public static bool ClassNameIs(TSystemPreview.PreviewClassRef Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
    [TMethod(4u)] 
    public static ClassRef ClassParent(TSystemPreview.PreviewClassRef Self) { return TObjectHelper.ClassParent(Self); }
    [TMethod(4u)] 
    public static System.Type ClassInfo(TSystemPreview.PreviewClassRef Self) { return TObjectHelper.ClassInfo(Self); }
    [TMethod(4u)]
    public static bool InheritsFrom(TSystemPreview.PreviewClassRef Self, ClassRef AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
    [TMethod(4u)] 
    public static System.Reflection.MemberInfo MethodAddress(TSystemPreview.PreviewClassRef Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
    [TMethod(4u)] 
    public static string MethodName(TSystemPreview.PreviewClassRef Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

    public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
    public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

    #endregion
}
}
