/*
 * Holds the settings for an on-screen report preview and copies them onto a TRvRenderPreview when
 * InitPreview is called. Three setters guard their values: Monochrome and ShadowDepth exclude each
 * other, so a conflicting value is refused with a message box and the old value stays, and
 * ZoomFactor is clamped to 10 through 200. Because of that rule, switching from shadows to
 * monochrome needs ShadowDepth set to 0 first, and the reverse. The other properties store
 * whatever they are given. The grid pen is created in the constructor and freed by Dispose.
 */
namespace Taldara.Rave
{
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using Elrevia.Vcl.Units;
    using Taldara.Rave.Units;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("Taldara.Rave.RpSystem")]
    public partial class TSystemPreview: MarshalByRefObject, IDisposable, IComponentNetHelper
    {
        /// <summary>
        /// Turning monochrome on is refused while ShadowDepth is positive: with ShadowDepth 3,
        /// setting true shows the message and FMonochrome stays as it was. Setting false is always
        /// stored.
        /// </summary>
        protected internal void SetMonochrome([In] bool Value)
        {
            if ((ShadowDepth > 0) & Value)
            {
                Dialogs.ShowMessage("Monochrome not allowed while shadows are in effect.\r" +
                                 "Change ShadowDepth to 0 first");
            }
            else
            {
                FMonochrome = Value;
            }
        }

        /// <summary>
        /// A positive depth is refused while Monochrome is true; 0 is always stored, and since only
        /// values above 0 are checked, a negative depth is stored even in monochrome mode.
        /// </summary>
        protected internal void SetShadowDepth([In] int Value)
        {
            if ((Value > 0) && Monochrome)
            {
                Dialogs.ShowMessage("Shadows not allowed while monochrome in effect.\r" +
                                 "Change Monochrome to false first");
            }
            else
            {
                FShadowDepth = Value;
            }
        }

        /// <summary>
        /// Clamps the zoom into the range 10 to 200: 5 becomes 10, 250 becomes 200, and 150, like
        /// both bounds themselves, is kept as given.
        /// </summary>
        protected internal void SetZoomFactor([In] double Value)
        {
            if (Value < 10)
            {
                FZoomFactor = 10;
            }
            else
            {
                if (Value > 200)
                {
                    FZoomFactor = 200;
                }
                else
                {
                    FZoomFactor = Value;
                }
            }
        }

        public TSystemPreview()
        {
            // Fields are set directly rather than through the checked setters; the starting pair
            // of Monochrome false and ShadowDepth 0 does not conflict. FormWidth 615, FormHeight
            // 450, ShadowDepth 0, ZoomInc 10 and the three page values of 1 match their
            // DefaultValue attributes, so a designer treats a fresh preview as unchanged.
            // ZoomFactor starts at 100, inside the clamp range.
            TPersistentHelper.Create(this);
            FFormWidth = 615;
            FFormHeight = 450;
            FFormState = TWindowState.wsNormal;
            FGridHoriz = 0;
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

        static TSystemPreview()
        {
            // Forces the RpSystem unit type's static constructor to run before this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(RpSystem).TypeHandle);
        }

        [ComVisible(false), CLSCompliant(false)]
        public class ex: TClass
        {
            public ex()
            {
                FInstanceTypeHandle = typeof(TSystemPreview).TypeHandle;
            }
            static ex()
            {
                uw = new TSystemPreview.ex();
                // Ensures TSystemPreview's static constructor, and through it RpSystem's, has run
                // once this reference type is first touched.
                RuntimeHelpers.RunClassConstructor(typeof(TSystemPreview).TypeHandle);
            }

            public virtual object CreateInstance()
            {
                return new TSystemPreview();
            }
        }

        public virtual void Dispose()
        {
            // The Disposed_ guard makes repeated calls do nothing. FreeAndNil needs an
            // object-typed ref, so the pen goes through a local and the result is cast back into
            // FGridPen.
            if (!Disposed_)
            {
                object tmp117 = FGridPen;
                SysUtils.FreeAndNil(ref tmp117);
                FGridPen = tmp117 as TPen;
                Disposed_ = true;

            }
        }

        public void InitPreview([In] TRvRenderPreview RenderPreview)
        {
            // Each value is read from its backing field, so the Monochrome, ShadowDepth and
            // ZoomFactor values handed over are the ones their setters accepted or clamped.
            TRvRenderPreview tmp0 = RenderPreview;
            tmp0.GridHoriz = FGridHoriz;
            tmp0.GridPen = FGridPen;
            tmp0.GridVert = FGridVert;
            tmp0.MarginMethod = FMarginMethod;
            tmp0.MarginPercent = FMarginPercent;
            tmp0.ShadowDepth = FShadowDepth;
            tmp0.Monochrome = FMonochrome;
            PagesWide = FPagesWide;
            PagesHigh = FPagesHigh;
            tmp0.PageInc = FPageInc;
            tmp0.RulerType = FRulerType;
            tmp0.ZoomFactor = FZoomFactor;
            tmp0.ZoomInc = FZoomInc;
        }

        /// <summary>
        /// Class-level helpers: each takes the class reference as an explicit Self and forwards it
        /// to TObjectHelper, so they answer for the class without an instance.
        /// </summary>
        [TMethod(4U)]
        public static string ClassName([In] TSystemPreview.ex Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethod(4U)]
        public static bool ClassNameIs([In] TSystemPreview.ex Self, [In] string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4U)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent([In] TSystemPreview.ex Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }

        [TMethod(4U)]
        public static System.Type ClassInfo([In] TSystemPreview.ex Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4U)]
        public static bool InheritsFrom([In] TSystemPreview.ex Self, [In] TClass AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4U)]
        public static MemberInfo MethodAddress([In] TSystemPreview.ex Self, [In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4U)]
        public static string MethodName([In] TSystemPreview.ex Self, [In] MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Form width, height and state are plain stored values with no range check.
        /// </summary>
        [DefaultValue(615)]
        [Browsable(true)]
        public int FormWidth
        {
            get
            {
                return FFormWidth;
            }
            set
            {
                FFormWidth = value;
            }
        }
        [DefaultValue(450)]
        [Browsable(true)]
        public int FormHeight
        {
            get
            {
                return FFormHeight;
            }
            set
            {
                FFormHeight = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TWindowState FormState
        {
            get
            {
                return FFormState;
            }
            set
            {
                FFormState = value;
            }
        }
        /// <summary>
        /// Grid spacing values are stored without checks and reach the render preview in
        /// InitPreview.
        /// </summary>
        [Browsable(true)]
        public double GridHoriz
        {
            get
            {
                return FGridHoriz;
            }
            set
            {
                FGridHoriz = value;
            }
        }
        /// <summary>
        /// Setting the pen copies the given pen's settings into the owned pen; the caller keeps
        /// its own pen, and Dispose frees only the owned pen.
        /// </summary>
        [Browsable(true)]
        public TPen GridPen
        {
            get
            {
                return FGridPen;
            }
            set
            {
                FGridPen.Assign(value);
            }
        }
        [Browsable(true)]
        public double GridVert
        {
            get
            {
                return FGridVert;
            }
            set
            {
                FGridVert = value;
            }
        }
        /// <summary>
        /// MarginMethod and MarginPercent are copied to the render preview as given; no range is
        /// enforced on the percentage here.
        /// </summary>
        [DefaultValue((short)1)]
        [Browsable(true)]
        public TMarginMethod MarginMethod
        {
            get
            {
                return FMarginMethod;
            }
            set
            {
                FMarginMethod = value;
            }
        }
        [Browsable(true)]
        public double MarginPercent
        {
            get
            {
                return FMarginPercent;
            }
            set
            {
                FMarginPercent = value;
            }
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool Monochrome
        {
            get
            {
                return FMonochrome;
            }
            // Routes through SetMonochrome, so reading Monochrome right after setting it can still
            // return the old value if shadows were on.
            set
            {
                SetMonochrome(value);
            }
        }
        /// <summary>
        /// Page counts and the page step are stored as given; zero or negative values are not
        /// rejected here.
        /// </summary>
        [DefaultValue(1)]
        [Browsable(true)]
        public int PagesWide
        {
            get
            {
                return FPagesWide;
            }
            set
            {
                FPagesWide = value;
            }
        }
        [DefaultValue(1)]
        [Browsable(true)]
        public int PagesHigh
        {
            get
            {
                return FPagesHigh;
            }
            set
            {
                FPagesHigh = value;
            }
        }
        [DefaultValue(1)]
        [Browsable(true)]
        public int PageInc
        {
            get
            {
                return FPageInc;
            }
            set
            {
                FPageInc = value;
            }
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public TRulerType RulerType
        {
            get
            {
                return FRulerType;
            }
            set
            {
                FRulerType = value;
            }
        }
        [DefaultValue(0)]
        [Browsable(true)]
        public int ShadowDepth
        {
            get
            {
                return FShadowDepth;
            }
            // Routes through SetShadowDepth, which may refuse the value and leave the old depth in
            // place.
            set
            {
                SetShadowDepth(value);
            }
        }
        [Browsable(true)]
        public double ZoomFactor
        {
            get
            {
                return FZoomFactor;
            }
            // Routes through SetZoomFactor, so reading back after setting 500 gives 200.
            set
            {
                SetZoomFactor(value);
            }
        }
        /// <summary>
        /// ZoomInc is stored as given; it is not checked against the 10 to 200 zoom range.
        /// </summary>
        [DefaultValue(10)]
        [Browsable(true)]
        public int ZoomInc
        {
            get
            {
                return FZoomInc;
            }
            set
            {
                FZoomInc = value;
            }
        }
        /// <summary>
        /// The explicit interface members forward to the protected virtual methods below, so
        /// subclass overrides also apply when the object is used through IComponentNetHelper.
        /// </summary>
        void IComponentNetHelper.AssignTo(MarshalByRefObject Dest)
        {
            AssignTo(Dest);
        }

        void IComponentNetHelper.DefineProperties(TFiler Filer)
        {
            DefineProperties(Filer);
        }

        MarshalByRefObject IComponentNetHelper.GetOwner()
        {
            return GetOwner();
        }

        protected internal virtual void AssignTo([In] MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        protected internal virtual void DefineProperties([In] TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }

        public virtual void Assign([In] MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
