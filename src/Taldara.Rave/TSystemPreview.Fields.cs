/*
 * Declares the fields for a preview form's settings: shading and colour mode, zoom factor and
 * step, form size and window state, grid spacing and pen, margin handling, ruler type, the pages
 * shown across and down, and the page step.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The preview settings TSystemPreview keeps for the preview form and hands to its TRvRenderPreview (InitPreview).</summary>
    public partial class TSystemPreview
    {
        protected internal static TSystemPreview.ex uw;
        /// <summary>
        /// Set once the object has been disposed.
        /// </summary>
        protected internal bool Disposed_;
        protected internal bool FMonochrome;
        protected internal int FShadowDepth;
        protected internal double FZoomFactor;
        protected internal int FFormWidth;
        protected internal int FFormHeight;
        protected internal TWindowState FFormState;
        protected internal double FGridHoriz;
        protected internal double FGridVert;
        protected internal TPen FGridPen;
        protected internal TMarginMethod FMarginMethod;
        protected internal double FMarginPercent;
        protected internal TRulerType FRulerType;
        /// <summary>
        /// Zoom step, kept apart from the current FZoomFactor.
        /// </summary>
        protected internal int FZoomInc;
        /// <summary>
        /// Pages shown side by side, with FPagesHigh giving the count down.
        /// </summary>
        protected internal int FPagesWide;
        protected internal int FPagesHigh;
        protected internal int FPageInc;
    }
}
