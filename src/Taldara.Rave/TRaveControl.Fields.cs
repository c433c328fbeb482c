/*
 * Declares TRaveControl's geometry and mirroring: position and size, Adj and Des copies of them,
 * an anchor byte, a cursor, a display setting, a single mirror control, a list of mirror controls
 * and a mirror point.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveControl's methods work on.</summary>
    public partial class TRaveControl
    {
        /// <summary>
        /// When true, ResizeAll returns at once, so neither this control nor the controls in
        /// FMirrorList are resized.
        /// </summary>
        protected internal bool DisableResize;
        protected internal double FAdjHeight;
        protected internal double FAdjLeft;
        protected internal double FAdjTop;
        protected internal double FAdjWidth;
        protected internal byte FAnchor;
        protected internal TCursor FCursor;
        protected internal double FDesHeightx;
        protected internal double FDesLeftx;
        protected internal double FDesTopx;
        protected internal double FDesWidthx;
        protected internal TDisplayOn FDisplayOn;
        protected internal double FHeight;
        protected internal double FLeft;
        protected internal TRaveControl FMirror;
        /// <summary>
        /// ResizeAll casts each entry to TRaveControl, so any other object in this list throws an
        /// InvalidCastException there. When the list is null, the mirrors are skipped.
        /// </summary>
        protected internal TList FMirrorList;
        protected internal TRavePoint FMirrorPoint;
        protected internal double FTop;
        protected internal double FWidth;
    }
}
