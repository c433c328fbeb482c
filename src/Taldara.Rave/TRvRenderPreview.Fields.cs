/*
 * Declares the preview renderer's state. Only three fields have initializers: FZoom starts at 100,
 * FZoomInc at 10 and FPageInc at 1. Every other field starts at its type's default until it is
 * set.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The state fields of TRvRenderPreview: the scroll box and image it draws the page into (pixels), zoom (percent), rulers, grid and the saved scroll state.</summary>
    public partial class TRvRenderPreview
    {
        protected internal TScrollBox FScrollBox;
        protected internal TImage FImage;
        protected internal TBitmap FBitmap;
        protected internal TPen FGridPen;
        /// <summary>
        /// A double, so it can hold fractional percentages such as 62.5.
        /// </summary>
        protected internal double FZoom = 100;
        protected internal int FZoomInc = 10;
        protected internal int FShadowDepth;
        protected internal bool FMonochrome;
        protected internal TMarginMethod FMarginMethod;
        protected internal double FMarginPercent;
        protected internal TRulerType FRulerType;
        protected internal double FGridHoriz;
        protected internal double FGridVert;
        protected internal int FPageInc = 1;
        /// <summary>
        /// The page count and the current page both start at zero until they are set.
        /// </summary>
        protected internal int FPages;
        protected internal int FCurrentPage;
        /// <summary>
        /// Both events are null until they are assigned.
        /// </summary>
        protected internal TNotifyEvent FOnZoomChange;
        protected internal TNotifyEvent FOnPageChange;
        protected internal int RulerWidth;
        protected internal int RulerHeight;
        protected internal int AddX;
        protected internal int AddY;
        protected internal int FHorzAdj;
        protected internal int FVertAdj;
        protected internal int FScrollBarWidth;
        protected internal int FScrollBarHeight;
        protected internal TCursor FSaveCursor;
        protected internal int FSaveHorzPos;
        protected internal int FSaveVertPos;
    }
}
