/*
 * Maps one axis of a scrolling control onto the auto-scroll settings of a WinForms
 * ScrollableControl. Position and Visible read and write the control directly. Range also keeps
 * its own copy, which its getter returns. The constructor fixes the control and the axis, so each
 * instance serves one direction.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A scroll bar of a scrolling control: Range is the scrolled extent, Position the offset shown.</summary>
    [TUnitName("Elrevia.Vcl.Forms")]
    public class TControlScrollBar {
        readonly System.Windows.Forms.ScrollableControl FControl;
        readonly bool FHorizontal;
        /// <summary>
        /// The last value given to Range; the getter returns this rather than reading
        /// AutoScrollMinSize back.
        /// </summary>
        int FRange;
        public int Increment = 8;

        internal TControlScrollBar(System.Windows.Forms.ScrollableControl AControl, bool AHorizontal) {
            FControl = AControl;
            FHorizontal = AHorizontal;
        }

        public int Range {
            get { return FRange; }
            set {
                FRange = value;
                System.Drawing.Size size = FControl.AutoScrollMinSize;
                // Only this bar's dimension changes and the other is kept, e.g. Range 500 on a
                // horizontal bar with a minimum size of (0, 300) gives (500, 300).
                FControl.AutoScrollMinSize = FHorizontal ? new System.Drawing.Size(value, size.Height) : new System.Drawing.Size(size.Width, value);
            }
        }

        public int Position {
            // AutoScrollPosition reports scrolled offsets as negative numbers, so they are
            // negated: Y = -40 reads as Position 40.
            get { return FHorizontal ? -FControl.AutoScrollPosition.X : -FControl.AutoScrollPosition.Y; }
            set {
                System.Drawing.Point p = FControl.AutoScrollPosition;
                // The setter takes positive offsets, so the other axis is negated back to keep it,
                // e.g. horizontal Position 10 with Y = -40 sets (10, 40).
                FControl.AutoScrollPosition = FHorizontal ? new System.Drawing.Point(value, -p.Y) : new System.Drawing.Point(-p.X, value);
            }
        }

        public bool Visible {
            get { return FHorizontal ? FControl.HorizontalScroll.Visible : FControl.VerticalScroll.Visible; }
            set { if (FHorizontal) FControl.HorizontalScroll.Visible = value; else FControl.VerticalScroll.Visible = value; }
        }
    }
}
