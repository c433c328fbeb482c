/*
 * Makes one page of a TPageControl, shown through a WinForms TabPage. The sheet's order is kept in
 * the page control's FPages list, apart from the tab control's own TabPages. Each change of
 * membership, order or visibility calls the page control's UpdateTabs. SetParent handles joining
 * and leaving a page control itself and passes any other parent to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>One page of a TPageControl; its window is a tab page of the page control's tabs.</summary>
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TTabSheet : TWinControl {
        readonly TBrush FBrush = new TBrush();
        bool FTabVisible = true;
        int FBorderWidth;
        public int ImageIndex = -1;

        public TTabSheet(Component AOwner) : base(AOwner) {
            ControlStyle |= TControlStyle.csAcceptsControls;
            FBrush.Color = TColor.clBtnFace;
            // A change of the brush colour is copied into Color, so Brush.Color and Color stay the
            // same.
            FBrush.OnChange = delegate { Color = FBrush.Color; };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.TabPage();
        }

        public TBrush Brush { get { return FBrush; } }

        public int BorderWidth {
            get { return FBorderWidth; }
            set { FBorderWidth = value; FWindow.Padding = new System.Windows.Forms.Padding(value); Realign(); }
        }

        public TPageControl PageControl {
            get { return FParent as TPageControl; }
            set { Parent = value; }
        }

        public int PageIndex {
            get { TPageControl pages = PageControl; return pages == null ? -1 : pages.FPages.IndexOf(this); }
            set {
                TPageControl pages = PageControl;
                if (pages != null) {
                    pages.FPages.Remove(this);
                    // The index is clamped to 0..Count after the sheet is removed, so with three
                    // other sheets 10 puts it last and -5 puts it first.
                    pages.FPages.Insert(Math.Max(0, Math.Min(value, pages.FPages.Count)), this);
                    pages.UpdateTabs();
                }
            }
        }

        public int TabIndex {
            // Looks the window up among the tab control's pages, so the result can differ from
            // PageIndex; a hidden sheet gives -1.
            get { TPageControl pages = PageControl; return pages == null || !FTabVisible ? -1 : pages.Tabs.TabPages.IndexOf((System.Windows.Forms.TabPage)FWindow); }
        }

        public bool TabVisible {
            get { return FTabVisible; }
            set { FTabVisible = value; if (PageControl != null) PageControl.UpdateTabs(); }
        }

        /// <summary>A sheet joins its page control's pages and tabs in the order the sheets come.</summary>
        protected internal override void SetParent(TWinControl AParent) {
            TPageControl old = PageControl;
            if (old == AParent) {
                return;
            }
            // The sheet leaves the old page control's pages and controls and clears FParent before
            // UpdateTabs runs, so the old tabs are rebuilt without it.
            if (old != null) {
                old.FPages.Remove(this);
                old.FControls.Remove(this);
                FParent = null;
                old.UpdateTabs();
            }
            TPageControl pages = AParent as TPageControl;
            if (pages == null) {
                base.SetParent(AParent);
                return;
            }
            // Joining a page control skips base.SetParent and appends the sheet to both lists, so
            // its page index equals the number of sheets already there.
            FParent = pages;
            pages.FControls.Add(this);
            pages.FPages.Add(this);
            pages.UpdateTabs();
            ParentChanged();
        }
    }
}
