/*
 * Extends TButton with a bitmap glyph shown on the underlying Windows Forms button and placed by
 * Layout. Its Kind fills in the caption, the modal result and a default or cancel role. The
 * glyph's OnChange and the Layout setter both call ShowGlyph, which crops the first image of a
 * glyph strip and sets its alignment. Clicking a bkClose button closes its parent form before the
 * normal click runs.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A button with a glyph; its Kind gives it a caption and a modal result, bkClose closes its form.</summary>
    [TUnitName("Elrevia.Vcl.Buttons")]
    public class TBitBtn : TButton {
        /// <summary>
        /// Both arrays follow TBitBtnKind's order, so Captions[k] and Results[k] belong to kind k,
        /// e.g. bkYes at index 4 gets "&amp;Yes" and 6.
        /// </summary>
        static readonly string[] Captions = { "", "OK", "Cancel", "&Help", "&Yes", "&No", "&Close", "Abort", "&Retry", "&Ignore", "&All" };
        static readonly int[] Results = { 0, 1, 2, 0, 6, 7, 0, 3, 4, 5, 8 };
        TBitBtnKind FKind;
        readonly TBitmap FGlyph = new TBitmap();
        TButtonLayout FLayout;
        public int Margin = -1;
        public int Spacing = 4;
        public int NumGlyphs = 1;
        public TButtonStyle Style;

        public TBitBtn(Component AOwner) : base(AOwner) {
            FGlyph.OnChange = delegate { ShowGlyph(); };
        }

        public TBitBtnKind Kind {
            get { return FKind; }
            set {
                FKind = value;
                // bkCustom keeps the caption and modal result as set; the other kinds only ever
                // switch Default or Cancel on, never off.
                if (value != TBitBtnKind.bkCustom) {
                    Caption = Captions[(int)value];
                    ModalResult = Results[(int)value];
                    if (value == TBitBtnKind.bkOK || value == TBitBtnKind.bkYes) Default = true;
                    if (value == TBitBtnKind.bkCancel || value == TBitBtnKind.bkNo) Cancel = true;
                }
            }
        }

        public TBitmap Glyph { get { return FGlyph; } set { FGlyph.Assign(value); } }

        public TButtonLayout Layout { get { return FLayout; } set { FLayout = value; ShowGlyph(); } }

        void ShowGlyph() {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)FWindow;
            if (FGlyph.Empty) {
                button.Image = null;
                return;
            }
            System.Drawing.Bitmap glyph = FGlyph.Bitmap;
            // NumGlyphs above 1 means a strip of equal images, e.g. 64 pixels wide with 4 gives a
            // 16-pixel first image.
            int width = NumGlyphs > 1 ? glyph.Width / NumGlyphs : glyph.Width;
            button.Image = glyph.Clone(new System.Drawing.Rectangle(0, 0, width, glyph.Height), glyph.PixelFormat);
            // Any layout other than right, top or bottom, left included, puts the image to the
            // left of the text.
            button.ImageAlign = FLayout == TButtonLayout.blGlyphRight ? System.Drawing.ContentAlignment.MiddleRight
                : FLayout == TButtonLayout.blGlyphTop ? System.Drawing.ContentAlignment.TopCenter
                : FLayout == TButtonLayout.blGlyphBottom ? System.Drawing.ContentAlignment.BottomCenter : System.Drawing.ContentAlignment.MiddleLeft;
            button.TextImageRelation = FLayout == TButtonLayout.blGlyphRight ? System.Windows.Forms.TextImageRelation.TextBeforeImage
                : FLayout == TButtonLayout.blGlyphTop ? System.Windows.Forms.TextImageRelation.ImageAboveText
                : FLayout == TButtonLayout.blGlyphBottom ? System.Windows.Forms.TextImageRelation.TextAboveImage : System.Windows.Forms.TextImageRelation.ImageBeforeText;
        }

        protected internal override void Click() {
            TCustomForm form = Units.Forms.GetParentForm(this);
            // Without a parent form a bkClose button just clicks; with one, base.Click still runs
            // after the form closes.
            if (FKind == TBitBtnKind.bkClose && form != null) {
                form.Close();
                base.Click();
                return;
            }
            base.Click();
        }
    }
}
