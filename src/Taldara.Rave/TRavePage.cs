/*
 * Represents a report page and keeps its width, height, paper size code and orientation consistent
 * with each other, along with grid, print-bin and goto settings. Each path that changes a
 * dimension saves the old value, updates the fields, calls AnchorAdjustAll with a changed flag
 * plus old and new value per axis, and invalidates the page so anchored children follow and the
 * page repaints. Paper size 256 marks dimensions set directly rather than from the paper table;
 * StorePageDim uses 256 or -1 to decide whether width and height are streamed. Pip calls are
 * passed to the designer only when one is attached.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    [TUnitName("Taldara.Rave.RvClass")]
    public partial class TRavePage : TRaveProjectItem
    {
        /// <summary>
        /// Invalidate runs only on a real change, so assigning the same value causes no repaint.
        /// </summary>
        protected internal void SetGridLines([In] System.Int32 Value)
        {
            if (FGridLines != Value)
            {
                FGridLines = Value;
                Invalidate();
            }
        }
        protected internal void SetGridSpacing([In] System.Double Value)
        {
            if (FGridSpacing != Value)
            {
                FGridSpacing = Value;
                Invalidate();
            }
        }
        protected internal void SetPageWidth([In] System.Double Value)
        {
            // Only values that pass RvUtil.FGT(Value, 0) are applied; any other value is dropped
            // without an error.
            if (RvUtil.FGT(Value, 0))
            {
                System.Double Old = FPageWidth;
                FPageWidth = Value;
                // Setting a width directly switches the paper size to 256, which makes
                // StorePageDim report that the dimensions must be stored.
                FPaperSize = 256;
                Invalidate();
                // Only the horizontal axis is flagged; the vertical arguments repeat the current
                // height with a false flag.
                AnchorAdjustAll(RvUtil.FNE(Old, FPageWidth), Old, FPageWidth, false, FPageHeight, FPageHeight);
            }
        }
        public bool stored_PageWidth()
        {
            return StorePageDim();
        }
        protected internal void SetPageHeight([In] System.Double Value)
        {
            if (RvUtil.FGT(Value, 0))
            {
                System.Double Old = FPageHeight;
                FPageHeight = Value;
                FPaperSize = 256;
                Invalidate();
                // Mirror of SetPageWidth: the horizontal arguments repeat the current width with a
                // false flag and only the vertical axis is flagged.
                AnchorAdjustAll(false, FPageWidth, FPageWidth, RvUtil.FNE(Old, FPageHeight), Old, FPageHeight);
            }
        }
        public bool stored_PageHeight()
        {
            return StorePageDim();
        }
        /// <summary>
        /// The name is moved, not copied: the source's Name is cleared before the destination takes
        /// it, so both never carry it at once. Only Name, Tag and the two dimensions are copied,
        /// and they go through the destination's setters, so its paper size becomes 256 and its
        /// anchors adjust.
        /// </summary>
        protected internal override void AssignTo([In] System.MarshalByRefObject Dest)
        {
            if ((Dest as TRavePage) != null)
            {
                TRavePage Page = Dest as TRavePage;
                String TempName = Name;
                Name = "";
                Page.Name = TempName;
                Page.Tag = Tag;
                Page.PageWidth = PageWidth;
                Page.PageHeight = PageHeight;
            }
            else
            {
                base.AssignTo(Dest);
            }
        }
        protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
        {
            base.Changing(OldItem, NewItem);
            // When the page this one jumps to is replaced, the goto link follows the replacement.
            if (GotoPage != null && Object.Equals(OldItem, GotoPage))
            {
                GotoPage = ((TRavePage)NewItem);
            }
        }
        protected internal void SetPaperSize([In] System.Int32 Value)
        {
            if (Value != FPaperSize)
            {
                System.Int32 I;
                System.Double Old = FPageWidth;
                System.Double Old1 = FPageHeight;
                I = 1;
                do
                {
                    if (RpDefine.PaperSizeName[I - 1].PaperSize == Value)
                    {
                        if (RpDefine.PaperSizeName[I - 1].PaperWidth != 0)
                        {
                            if (FOrientation == TOrientation.poLandScape)
                            {
                                FPageHeight = RpDefine.PaperSizeName[I - 1].PaperWidth;
                            }
                            else
                            {
                                FPageWidth = RpDefine.PaperSizeName[I - 1].PaperWidth;
                            }
                        }
                        if (RpDefine.PaperSizeName[I - 1].PaperHeight != 0)
                        {
                            if (FOrientation == TOrientation.poLandScape)
                            {
                                FPageWidth = RpDefine.PaperSizeName[I - 1].PaperHeight;
                            }
                            else
                            {
                                FPageHeight = RpDefine.PaperSizeName[I - 1].PaperHeight;
                            }
                        }
                        break;
                    }
                    ++I;
                } while (I != 44);
                FPaperSize = Value;
                // Both axes are reported here because a table entry can change width, height or
                // both.
                AnchorAdjustAll(RvUtil.FNE(Old, FPageWidth), Old, FPageWidth, RvUtil.FNE(Old1, FPageHeight), Old1, FPageHeight);
                Invalidate();
            }
        }
        /// <summary>
        /// Width and height are swapped only when moving into or out of landscape; a change between
        /// two other values, such as poDefault to portrait, keeps the dimensions.
        /// </summary>
        protected internal void SetOrientation([In] TOrientation Value)
        {
            if (Value != FOrientation)
            {
                if (Value == TOrientation.poLandScape || FOrientation == TOrientation.poLandScape)
                {
                    System.Double Phys = FPageWidth;
                    FPageWidth = FPageHeight;
                    FPageHeight = Phys;
                    // After the swap the old width is now in FPageHeight and the new one in
                    // FPageWidth: 8.5 by 11 turned landscape reports width 8.5 to 11 and height 11
                    // to 8.5. A square page gives false flags and moves nothing.
                    AnchorAdjustAll(RvUtil.FNE(FPageWidth, FPageHeight), FPageHeight, FPageWidth, RvUtil.FNE(FPageWidth, FPageHeight), FPageWidth, FPageHeight);
                    Invalidate();
                }
                FOrientation = Value;
            }
        }
        public TRavePage(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            FPage = this;
            // A page owned directly by the project manager is global, which LoadFromStreamHelper
            // uses to decide whether to add components.
            FGlobal = AOwner is TRaveProjectManager;
            FPageWidth = RvDefine.PaperWidth;
            FPageHeight = RvDefine.PaperHeight;
            FPaperSize = RvDefine.PaperSize;
            FBin = -1;
            FVisible = true;
            GridLines = RvDefine.GridLines;
            // The default grid spacing is converted by the project's UnitsFactor; a zero factor
            // gives an infinite or NaN result, which raises OverflowException instead of storing
            // it.
            System.Double Spacing = RvDefine.GridSpacing / ((Project as TRaveProjectManager).UnitsFactor);
            if (System.Double.IsInfinity(Spacing) || System.Double.IsNaN(Spacing))
            {
                throw new System.OverflowException();
            }
            GridSpacing = Spacing;
            FOrientation = TOrientation.poDefault;
        }
        static TRavePage()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class PageFactory : TRaveProjectItem.ProjectItemFactory
        {
            /// <summary>
            /// The factory chain runs PageFactory, then ProjectItemFactory, then
            /// ContainerComponentFactory.
            /// </summary>
            public static new PageFactory Instance;
            public PageFactory() : base()
            {
                FInstanceTypeHandle = typeof(Taldara.Rave.TRavePage).TypeHandle;
                FClassParent = TRaveProjectItem.ProjectItemFactory.Instance;
            }
            static PageFactory()
            {
                Instance = new PageFactory();
                RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.TRavePage).TypeHandle);
            }
            public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
            {
                Object result = new Taldara.Rave.TRavePage(AOwner);
                return result;
            }
        }
        public override void Dispose()
        {
            // The Disposed_ flag makes a second Dispose call do nothing.
            if (!Disposed_)
            {
                base.Dispose();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Unlike the base loader, AddComponents follows Global and no MasterProject is set on the
        /// reader; the reader is freed even if reading fails.
        /// </summary>
        public override void LoadFromStreamHelper([In] Taldara.Rave.TStreamHelper StreamHelper)
        {
            TRaveReader Reader = new Taldara.Rave.TRaveReader(StreamHelper);
            try
            {
                Reader.AddComponents = Global;
                Reader.ReadIntoComponent(this);
            }
            finally
            {
                Reader.Free();
            }
        }
        public System.Boolean StorePageDim()
        {
            System.Boolean Result;
            // True only for 256 or -1; for any other code the dimensions come from the paper size,
            // so they are not stored.
            Result = FPaperSize == 256 || FPaperSize == -1;
            return Result;
        }
        protected internal override void PrepareModule()
        {
            RvClass.RavePrepareModule(this);
        }
        /// <summary>
        /// Unlike the property setters there is no positive-value check, and the whole change is
        /// wrapped in RestoreDesigned and SaveDesigned. Equal sizes do nothing; 8.5 by 11 resized
        /// to 8.5 by 14 flags only the vertical axis.
        /// </summary>
        public void PrepareSize([In] System.Double AWidth, [In] System.Double AHeight)
        {
            if (RvUtil.FNE(PageWidth, AWidth) || RvUtil.FNE(PageHeight, AHeight))
            {
                RestoreDesigned();
                System.Double Old = FPageWidth;
                System.Double Old1 = FPageHeight;
                FPageHeight = AHeight;
                FPageWidth = AWidth;
                FPaperSize = 256;
                AnchorAdjustAll(RvUtil.FNE(Old, FPageWidth), Old, FPageWidth, RvUtil.FNE(Old1, FPageHeight), Old1, FPageHeight);
                Invalidate();
                SaveDesigned();
            }
        }
        /// <summary>
        /// The pip methods are no-ops when no designer is attached.
        /// </summary>
        public void AddPip([In] System.Byte Index, [In] Taldara.Rave.TRaveControl Control, [In] Elrevia.Vcl.TCursor Cursor, [In] System.Double X, [In] System.Double Y)
        {
            if (Designer != null)
            {
                Designer.AddPip(Index, Control, Cursor, X, Y);
            }
        }
        public void UpdatePip([In] System.Byte Index, [In] Taldara.Rave.TRaveControl Control, [In] System.Double X, [In] System.Double Y)
        {
            if (Designer != null)
            {
                Designer.UpdatePip(Index, Control, X, Y);
            }
        }
        public void SwitchPips([In] Taldara.Rave.TRavePip RavePip, [In] System.Byte SwitchIdx)
        {
            if (Designer != null)
            {
                Designer.SwitchPips(RavePip, SwitchIdx);
            }
        }
        [Browsable(false)]
        public TRaveDesigner Designer
        {
            get
            {
                TRaveDesigner Result = FDesigner;
                return Result;
            }
            set
            {
                FDesigner = value;
            }
        }
        [Browsable(false)]
        public System.Boolean Global
        {
            get
            {
                System.Boolean Result = FGlobal;
                return Result;
            }
        }
        [Browsable(false)]
        public Elrevia.Vcl.TWinControl Storage
        {
            get
            {
                TWinControl Result = FStorage;
                return Result;
            }
            set
            {
                FStorage = value;
            }
        }
        [Browsable(true)]
        public System.Int32 Bin
        {
            get
            {
                System.Int32 Result = FBin;
                return Result;
            }
            set
            {
                FBin = value;
            }
        }
        [Browsable(true)]
        public System.String BinCustom
        {
            get
            {
                String Result = FBinCustom;
                return Result;
            }
            set
            {
                FBinCustom = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TGotoMode GotoMode
        {
            get
            {
                TGotoMode Result = FGotoMode;
                return Result;
            }
            set
            {
                FGotoMode = value;
            }
        }
        [Browsable(true)]
        public TRavePage GotoPage
        {
            get
            {
                TRavePage Result = FGotoPage;
                return Result;
            }
            set
            {
                FGotoPage = value;
            }
        }
        [Browsable(true)]
        public System.Int32 GridLines
        {
            get
            {
                System.Int32 Result = FGridLines;
                return Result;
            }
            set
            {
                SetGridLines(value);
            }
        }
        [Browsable(true)]
        public System.Double GridSpacing
        {
            get
            {
                System.Double Result = FGridSpacing;
                return Result;
            }
            set
            {
                SetGridSpacing(value);
            }
        }
        [Browsable(true)]
        public TOrientation Orientation
        {
            get
            {
                TOrientation Result = FOrientation;
                return Result;
            }
            set
            {
                SetOrientation(value);
            }
        }
        [Browsable(true)]
        public System.Double PageHeight
        {
            get
            {
                System.Double Result = FPageHeight;
                return Result;
            }
            set
            {
                SetPageHeight(value);
            }
        }
        [Browsable(true)]
        public System.Double PageWidth
        {
            get
            {
                System.Double Result = FPageWidth;
                return Result;
            }
            set
            {
                SetPageWidth(value);
            }
        }
        [Browsable(true)]
        public System.Int32 PaperSize
        {
            get
            {
                System.Int32 Result = FPaperSize;
                return Result;
            }
            set
            {
                SetPaperSize(value);
            }
        }
        /// <summary>
        /// Parameters and PIVars are republished as browsable; reads and writes go to the project
        /// item's storage, so the setter still runs the base SetParameters or SetPIVars.
        /// </summary>
        [Browsable(true)]
        public Elrevia.Vcl.TStrings Parameters
        {
            get
            {
                TStrings Result = base.Parameters;
                return Result;
            }
            set
            {
                base.Parameters = value;
            }
        }
        [Browsable(true)]
        public Elrevia.Vcl.TStrings PIVars
        {
            get
            {
                TStrings Result = base.PIVars;
                return Result;
            }
            set
            {
                base.PIVars = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public System.Boolean WasteFit
        {
            get
            {
                System.Boolean Result = FWasteFit;
                return Result;
            }
            set
            {
                FWasteFit = value;
            }
        }
    }
}
