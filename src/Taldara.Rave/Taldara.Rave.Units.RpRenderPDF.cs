/*
 * Writes one page of PDF output: InitData emits the page object dictionary, and the drawing
 * methods emit content-stream operators for text, lines, curves, shapes and images through the
 * print methods of RvRenderPDF. Callers give positions in inches with y growing downward, and
 * InchesToUnitsX and InchesToUnitsY turn them into PDF points with y growing upward from the page
 * bottom. Most drawing methods first point RvRenderPDF.ActiveStream at PageContent.PageStream.
 * They also call SetPenAndBrush, which compares the converter's pen, brush and text state with the
 * last values written to the stream and emits only the operators that changed. Hyperlink
 * rectangles gathered by AddLink are listed under /Annots when InitData runs, so only links added
 * before that call appear in the dictionary.
 */
using System;

namespace Taldara.Rave
{
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpRenderPDF")]
    public partial class TRPPDFPage : TRPPDFObject
    {
        #region Fields

        /// <summary>
        /// Owns the content object whose PageStream receives every drawing operator; it is created
        /// in the constructor and freed in Dispose.
        /// </summary>
        protected internal TRPPDFPageContent FPageContent;
        /// <summary>
        /// Page size in inches, written to /MediaBox after multiplying by 72, and used by
        /// InchesToUnitsY to flip y.
        /// </summary>
        protected internal double FPageWidth;
        protected internal double FPageHeight;
        protected internal Elrevia.Vcl.TColor FTextColor;
        /// <summary>
        /// Each FLast* value records what was most recently written to the content stream, and the
        /// matching *Defined flag says whether that value can be trusted; a false flag forces the
        /// next check to re-emit the operator.
        /// </summary>
        protected internal Elrevia.Vcl.TColor FLastTextColor;
        protected internal bool FLastTextColorDefined;
        protected internal Elrevia.Vcl.TColor FPenColor;
        protected internal Elrevia.Vcl.TColor FLastPenColor;
        protected internal bool FLastPenColorDefined;
        protected internal double FLastPenWidth;
        protected internal bool FLastPenWidthDefined;
        protected internal Elrevia.Vcl.TPenStyle FLastPenStyle;
        protected internal bool FLastPenStyleDefined;
        protected internal Elrevia.Vcl.TColor FBrushColor;
        protected internal Elrevia.Vcl.TColor FLastBrushColor;
        protected internal bool FLastBrushColorDefined;
        protected internal Elrevia.Vcl.TBrushStyle FLastBrushStyle;
        protected internal bool FLastBrushStyleDefined;
        protected internal uint FFileOffset;
        /// <summary>
        /// Holds TPDFLink objects; stays null until AddLink stores the first link, and the page
        /// frees its entries and the list in Dispose.
        /// </summary>
        protected internal Elrevia.Vcl.TList FLinks;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Can return null when no link has been added, which is why InitData checks it before
        /// counting.
        /// </summary>
        protected internal Elrevia.Vcl.TList Links
        {
            get
            {
                Elrevia.Vcl.TList Result = default(Elrevia.Vcl.TList);
                Result = FLinks;
                return Result;
            }
            set
            {
                FLinks = value;
            }
        }

        protected internal uint FileOffset
        {
            get
            {
                uint Result = default(uint);
                Result = FFileOffset;
                return Result;
            }
            set
            {
                FFileOffset = value;
            }
        }

        protected internal bool LastTextColorDefined
        {
            get
            {
                bool Result = default(bool);
                Result = FLastTextColorDefined;
                return Result;
            }
            set
            {
                FLastTextColorDefined = value;
            }
        }

        protected internal bool LastPenColorDefined
        {
            get
            {
                bool Result = default(bool);
                Result = FLastPenColorDefined;
                return Result;
            }
            set
            {
                FLastPenColorDefined = value;
            }
        }

        protected internal bool LastPenWidthDefined
        {
            get
            {
                bool Result = default(bool);
                Result = FLastPenWidthDefined;
                return Result;
            }
            set
            {
                FLastPenWidthDefined = value;
            }
        }

        protected internal bool LastPenStyleDefined
        {
            get
            {
                bool Result = default(bool);
                Result = FLastPenStyleDefined;
                return Result;
            }
            set
            {
                FLastPenStyleDefined = value;
            }
        }

        protected internal bool LastBrushStyleDefined
        {
            get
            {
                bool Result = default(bool);
                Result = FLastBrushStyleDefined;
                return Result;
            }
            set
            {
                FLastBrushStyleDefined = value;
            }
        }

        protected internal bool LastBrushColorDefined
        {
            get
            {
                bool Result = default(bool);
                Result = FLastBrushColorDefined;
                return Result;
            }
            set
            {
                FLastBrushColorDefined = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TRPPDFPageContent PageContent
        {
            get
            {
                TRPPDFPageContent Result = default(TRPPDFPageContent);
                Result = FPageContent;
                return Result;
            }
        }

        /// <summary>
        /// Width and height are in inches; the constructor sets 8.5 by 11.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double PageWidth
        {
            get
            {
                double Result = default(double);
                Result = FPageWidth;
                return Result;
            }
            set
            {
                FPageWidth = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double PageHeight
        {
            get
            {
                double Result = default(double);
                Result = FPageHeight;
                return Result;
            }
            set
            {
                FPageHeight = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Elrevia.Vcl.TColor TextColor
        {
            get
            {
                Elrevia.Vcl.TColor Result = default(Elrevia.Vcl.TColor);
                Result = FTextColor;
                return Result;
            }
            set
            {
                FTextColor = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Elrevia.Vcl.TColor LastTextColor
        {
            get
            {
                Elrevia.Vcl.TColor Result = default(Elrevia.Vcl.TColor);
                Result = FLastTextColor;
                return Result;
            }
            set
            {
                FLastTextColor = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Elrevia.Vcl.TColor PenColor
        {
            get
            {
                Elrevia.Vcl.TColor Result = default(Elrevia.Vcl.TColor);
                Result = FPenColor;
                return Result;
            }
            set
            {
                FPenColor = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Elrevia.Vcl.TColor LastPenColor
        {
            get
            {
                Elrevia.Vcl.TColor Result = default(Elrevia.Vcl.TColor);
                Result = FLastPenColor;
                return Result;
            }
            set
            {
                FLastPenColor = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double LastPenWidth
        {
            get
            {
                double Result = default(double);
                Result = FLastPenWidth;
                return Result;
            }
            set
            {
                FLastPenWidth = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Elrevia.Vcl.TPenStyle LastPenStyle
        {
            get
            {
                Elrevia.Vcl.TPenStyle Result = default(Elrevia.Vcl.TPenStyle);
                Result = FLastPenStyle;
                return Result;
            }
            set
            {
                FLastPenStyle = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Elrevia.Vcl.TBrushStyle LastBrushStyle
        {
            get
            {
                Elrevia.Vcl.TBrushStyle Result = default(Elrevia.Vcl.TBrushStyle);
                Result = FLastBrushStyle;
                return Result;
            }
            set
            {
                FLastBrushStyle = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Elrevia.Vcl.TColor BrushColor
        {
            get
            {
                Elrevia.Vcl.TColor Result = default(Elrevia.Vcl.TColor);
                Result = FBrushColor;
                return Result;
            }
            set
            {
                FBrushColor = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Elrevia.Vcl.TColor LastBrushColor
        {
            get
            {
                Elrevia.Vcl.TColor Result = default(Elrevia.Vcl.TColor);
                Result = FLastBrushColor;
                return Result;
            }
            set
            {
                FLastBrushColor = value;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Converts inches to PDF points at 72 per inch with no offset, e.g. 1.5 inches gives 108.
        /// </summary>
        protected internal double InchesToUnitsX(double AValue)
        {
            double Result = default(double); Result = checked(AValue * 72); return Result;
        }

        /// <summary>
        /// Flips y from the top-down inch system to the PDF bottom-up one. With PageHeight 11, an
        /// input of 1 inch gives (11 - 1) * 72 = 720 points.
        /// </summary>
        protected internal double InchesToUnitsY(double AValue)
        {
            double Result = default(double); Result = checked((PageHeight - AValue) * 72); return Result;
        }

        /// <summary>
        /// Prepares text for a PDF literal string. The helper is called with a backslash and the
        /// 1-based position of each '(', ')' or '\' found, and the result is returned. Null or
        /// empty input skips the loop and comes back unchanged.
        /// </summary>
        protected internal string FormatPdfText(string AValue)
        {
            string Result = default(string);
            var i = default(int);
            // The walk runs from the last character back to the first; i is a 1-based position, so
            // AValue[i - 1] is the character at that position.
            i = (AValue != null) ? AValue.Length : 0;
            if (i >= 1)
            {
                do
                {
                    if (AValue[i - 1] == '(' || AValue[i - 1] == ')' || AValue[i - 1] == '\\')
                    {
                        Elrevia.Delphi.Units.System.__n82cadd7a30a501b551c24b94("\\", ref AValue, i);
                    }
                    i -= 1;
                } while (i != 0);
            }
            Result = AValue;
            return Result;
        }

        /// <summary>
        /// Ends the current path with a painting operator chosen from the converter's DoStroke and
        /// DoFill flags. "b" closes, fills and strokes, "f" fills, and "S" strokes. When neither
        /// flag is set, nothing is written and the path stays open in the stream.
        /// </summary>
        protected internal void ClosePath()
        {
            var AConverter = default(TRvRenderPDF);
            AConverter = RvRenderPDF;
            if (AConverter.DoStroke && AConverter.DoFill)
            {
                AConverter.PrintLn("b");
            }
            else if (AConverter.DoFill)
            {
                AConverter.PrintLn("f");
            }
            else if (AConverter.DoStroke)
            {
                AConverter.PrintLn("S");
            }
        }

        /// <summary>
        /// Rotates (AX1, AY1) about the origin by AAngle degrees, counterclockwise in a y-up
        /// system. Because AX1 and AY1 are value copies, callers may pass the same variables as
        /// inputs and as the ref outputs: xRot is written first, yet yRot still uses the original
        /// x.
        /// </summary>
        protected internal void RotateXYCoordinate(double AX1, double AY1, double AAngle, ref double xRot, ref double yRot)
        {
            var ar = default(double); // in radians
            var cosAng = default(double);
            var sinAng = default(double);
            ar = DegreesToRadians(AAngle);
            cosAng = Elrevia.Delphi.Units.System.Cos(ar);
            sinAng = Elrevia.Delphi.Units.System.Sin(ar);
            xRot = checked(cosAng * AX1 - sinAng * AY1);
            yRot = checked(sinAng * AX1 + cosAng * AY1);
        }

        /// <summary>
        /// For example, 90 degrees gives about 1.5708 radians.
        /// </summary>
        protected internal double DegreesToRadians(double ADegrees)
        {
            double Result = default(double); Result = checked(ADegrees * 3.141592653589793 / 180); return Result;
        }

        /// <summary>
        /// Fills entry AIndex - 1 of the converter's SmallArcData (AIndex is 1-based) with the
        /// start point, two control points and end point of one cubic Bezier segment. Together they
        /// approximate a circular arc of radius AR1 centred on (AX1, AY1).
        /// </summary>
        protected internal void SmallArc(double AX1, double AY1, double AR1, double MidTheta, double HalfAngle, double ccwcw, int AIndex)
        {
            var Converter = default(TRvRenderPDF);
            // This function is for splitting an arc with angle > 45 deg
            // The arc is between pts 1 and 2, and the angle is (MidTheta-HalfAngle to MidTheta+HalfAngle)
            // ccwcw = -1 for clockwise or 1 for counter-clockwise arc
            // the points are calculated in user space with x to right and y down and then converted
            // to pdf coords and returned in SmallArcData
            var ar = default(double); // half angle in radians
            var cosAng = default(double);
            var sinAng = default(double);
            var x2p = default(double);
            var y2p = default(double);
            var x3r = default(double);
            var y3r = default(double);
            var x3p = default(double);
            var y3p = default(double);
            var x4p = default(double);
            var y4p = default(double);
            // The sign of HalfAngle is dropped, so the direction comes only from ccwcw.
            ar = DegreesToRadians(Math.Abs(HalfAngle));
            cosAng = Elrevia.Delphi.Units.System.Cos(ar);
            sinAng = Elrevia.Delphi.Units.System.Sin(ar);
            x2p = checked(AR1 * cosAng);
            y2p = checked(-ccwcw * AR1 * sinAng);
            // These are the standard control points for a Bezier arc that is symmetric about the x
            // axis: x3 is R(4 - cos a)/3, and y3 is built so that the tangent at each end matches
            // the circle. A sinAng of zero, from a zero half angle, would divide by zero here.
            x3r = checked(AR1 * (4 - cosAng) / 3);
            y3r = checked(ccwcw * AR1 * (1 - cosAng) * (cosAng - 3) / (3 * sinAng));
            x3p = x3r; // rotation is done with y-axis pointing up so direction must be reversed
            y3p = checked(-y3r);
            x4p = checked(AR1 * cosAng);
            y4p = checked(ccwcw * AR1 * sinAng);
            // All four points are turned to the arc's middle angle. They were built with y up,
            // which is why they are subtracted from AY1 below when turned into the y-down
            // coordinates the page uses.
            RotateXYCoordinate(x2p, y2p, MidTheta, ref x2p, ref y2p);
            RotateXYCoordinate(x3r, y3r, MidTheta, ref x3r, ref y3r);
            RotateXYCoordinate(x3p, y3p, MidTheta, ref x3p, ref y3p);
            RotateXYCoordinate(x4p, y4p, MidTheta, ref x4p, ref y4p);
            Converter = RvRenderPDF;
            // The results stay in inches; the conversion to points happens when the data is later
            // printed.
            Converter.SmallArcData[AIndex - 1].X1 = checked(AX1 + x2p);
            Converter.SmallArcData[AIndex - 1].Y1 = checked(AY1 - y2p);
            Converter.SmallArcData[AIndex - 1].X2 = checked(AX1 + x3r);
            Converter.SmallArcData[AIndex - 1].Y2 = checked(AY1 - y3r);
            Converter.SmallArcData[AIndex - 1].X3 = checked(AX1 + x3p);
            Converter.SmallArcData[AIndex - 1].Y3 = checked(AY1 - y3p);
            Converter.SmallArcData[AIndex - 1].X4 = checked(AX1 + x4p);
            Converter.SmallArcData[AIndex - 1].Y4 = checked(AY1 - y4p);
        }

        /// <summary>
        /// Moves the anchor of a text run back along the text baseline by ATextWidth, so that text
        /// drawn from the new point ends at (or, with half the width, centres on) the original
        /// point. Each quadrant uses the angle folded into 0 to 90 degrees and picks the signs so
        /// that the move runs along the rotated baseline in the y-down page system.
        /// </summary>
        protected internal void AdjustRotationOffset(double ATextWidth, ref double AX, ref double AY)
        {
            var ALocRotate = default(double);
            ALocRotate = RvRenderPDF.FontRotation;
            // For example, a rotation of 90 degrees gives cos 0 and sin 1, so AX stays put and AY
            // grows by the full width, pulling the anchor downward on the page.
            if (ALocRotate > 0 && ALocRotate <= 90)
            {
                AX = checked(AX - ATextWidth * Elrevia.Delphi.Units.System.Cos(checked(ALocRotate * 3.141592653589793 / 180)));
                AY = checked(AY + ATextWidth * Elrevia.Delphi.Units.System.Sin(checked(ALocRotate * 3.141592653589793 / 180)));
            }
            else if (ALocRotate > 90 && ALocRotate <= 180)
            {
                AX = checked(AX + ATextWidth * Elrevia.Delphi.Units.System.Cos(checked((180 - ALocRotate) * 3.141592653589793 / 180)));
                AY = checked(AY + ATextWidth * Elrevia.Delphi.Units.System.Sin(checked((180 - ALocRotate) * 3.141592653589793 / 180)));
            }
            else if (ALocRotate > 180 && ALocRotate <= 270)
            {
                AX = checked(AX + ATextWidth * Elrevia.Delphi.Units.System.Cos(checked((ALocRotate - 180) * 3.141592653589793 / 180)));
                AY = checked(AY - ATextWidth * Elrevia.Delphi.Units.System.Sin(checked((ALocRotate - 180) * 3.141592653589793 / 180)));
            }
            else if (ALocRotate > 270 && ALocRotate < 360)
            {
                AX = checked(AX - ATextWidth * Elrevia.Delphi.Units.System.Cos(checked((360 - ALocRotate) * 3.141592653589793 / 180)));
                AY = checked(AY - ATextWidth * Elrevia.Delphi.Units.System.Sin(checked((360 - ALocRotate) * 3.141592653589793 / 180)));
            }
            else
            {
                // Rotation of 0 falls through to here, and so do 360, anything above it and
                // negative values: the anchor simply moves left by the width.
                AX = checked(AX - ATextWidth);
                AY = AY;
            }
        }

        /// <summary>
        /// Stores a link rectangle (in inches, as the caller gives it) with its URI for the page's
        /// /Annots array. When the converter's DisableHyperlinks is set, nothing is created or
        /// stored.
        /// </summary>
        protected internal void AddLink(double ax1, double ay1, double ax2, double ay2, string uri)
        {
            var link = default(TPDFLink);
            if (!RvRenderPDF.DisableHyperlinks)
            {
                // The list is created on first use.
                if (Links == null)
                {
                    FLinks = new Elrevia.Vcl.TList();
                }
                link = new TPDFLink(RvRenderPDF);
                link.AX1 = ax1;
                link.AY1 = ay1;
                link.AX2 = ax2;
                link.AY2 = ay2;
                link.URI = uri;
                Links.Add(link);
            }
        }

        /// <summary>
        /// Writes this page's object dictionary into DataStream and then rewinds that stream to
        /// position 0. It lists the fonts, patterns and XObjects the converter knows at this
        /// moment, together with the ProcSet, MediaBox, Contents and link annotations.
        /// </summary>
        protected internal override void InitData()
        {
            var APage = default(TRPPDFObject);
            var ALink = default(TPDFLink);

            RvRenderPDF.ActiveStream = DataStream;
            // In unbuffered mode the page takes the next ID from the converter's counter; in
            // buffered mode the ID already set on the object is used as it is.
            if (!RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.CurrentID = RvRenderPDF.CurrentID + 1;
                SetID(RvRenderPDF.CurrentID);
            }
            var APageID = GetID();
            RvRenderPDF.PrintLnF("%d 0 obj", new object[] {
                APageID
            });
            RvRenderPDF.PrintLn("<<");
            RvRenderPDF.PrintLn("/Type /Page");
            // The /Parent reference needs the pages object's ID. It is written in buffered mode
            // only; otherwise a fixed-width placeholder line is written in its place.
            if (RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.PrintLnF("/Parent %d 0 R", new object[] {
                    RvRenderPDF.PagesObject.GetID()
                });
            }
            else
            {
                RvRenderPDF.PrintLn("/Parent        0 R");
            }
            RvRenderPDF.PrintLn("/Resources <<");
            // Each resource list is written only when it has entries. Every entry is printed as
            // its ObjectName followed by an indirect reference to the object's ID.
            if (RvRenderPDF.FontList.Count > 0)
            {
                RvRenderPDF.PrintLn("/Font <<");
                var AFor = default(int);
                AFor = 0;
                var ATo = default(int);
                ATo = RvRenderPDF.FontList.Count - 1;
                if (ATo >= AFor)
                {
                    do
                    {
                        APage = RvRenderPDF.FontList.get_Objects(AFor) as TRPPDFObject;
                        RvRenderPDF.PrintLnF("/%s %d 0 R ", new object[] {
                            (APage as TRPPDFFont).ObjectName,
                            APage.GetID()
                        });
                        AFor = checked(AFor + 1);
                    } while (AFor != ATo + 1);
                }
                RvRenderPDF.PrintLn(">>");
            }
            if (RvRenderPDF.PatternList.Count > 0)
            {
                RvRenderPDF.PrintLn("/Pattern <<");
                var AFor = default(int);
                AFor = 0;
                var ATo = default(int);
                ATo = RvRenderPDF.PatternList.Count - 1;
                if (ATo >= AFor)
                {
                    do
                    {
                        APage = RvRenderPDF.PatternList.get_Objects(AFor) as TRPPDFObject;
                        RvRenderPDF.PrintLnF("/%s %d 0 R ", new object[] {
                            (APage as TRPPDFPattern).ObjectName,
                            APage.GetID()
                        });
                        AFor = checked(AFor + 1);
                    } while (AFor != ATo + 1);
                }
                RvRenderPDF.PrintLn(">>");
            }
            if (RvRenderPDF.XObjectList.Count > 0)
            {
                RvRenderPDF.PrintLn("/XObject <<");
                var AFor = default(int);
                AFor = 0;
                var ATo = default(int);
                ATo = RvRenderPDF.XObjectList.Count - 1;
                if (ATo >= AFor)
                {
                    do
                    {
                        APage = RvRenderPDF.XObjectList.get_Objects(AFor) as TRPPDFObject;
                        RvRenderPDF.PrintLnF("/%s %d 0 R", new object[] {
                            (APage as TRPPDFXObject).ObjectName,
                            APage.GetID()
                        });
                        AFor = checked(AFor + 1);
                    } while (AFor != ATo + 1);
                }
                RvRenderPDF.PrintLn(">>");
            }
            RvRenderPDF.PrintLnF("/ProcSet %d 0 R", new object[] {
                RvRenderPDF.ProcSetObject.GetID()
            });
            RvRenderPDF.PrintLn(">>");
            // Sizes come from inches at 72 points per inch, so the default 8.5 by 11 page gives [0
            // 0 612 792].
            RvRenderPDF.PrintLnF("/MediaBox [0 0 %.0f %.0f]", new object[] {
                PageWidth * 72,
                PageHeight * 72
            });
            // This assumes the page content object holds the ID directly after the page's own.
            RvRenderPDF.PrintLnF("/Contents %d 0 R", new object[] {
                APageID + 1
            });
            // Annotations are referred to by each link's ID, so the link objects must have
            // received IDs before this runs.
            if (Links != null && Links.Count > 0)
            {
                RvRenderPDF.PrintLn("/Annots [");
                var AFor = default(int);
                AFor = 0;
                var ATo = default(int);
                ATo = Links.Count - 1;
                if (ATo >= AFor)
                {
                    do
                    {
                        ALink = Links.get_Items(AFor) as TPDFLink;
                        RvRenderPDF.PrintLnF("%d 0 R", new object[] {
                            ALink.GetID()
                        });
                        AFor = checked(AFor + 1);
                    } while (AFor != ATo + 1);
                }
                RvRenderPDF.PrintLn("]");
            }
            RvRenderPDF.PrintLn(">>");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            // The stream is rewound so that its buffered text can be read from the start.
            RvRenderPDF.ActiveStream.Position = 0;
        }

        /// <summary>
        /// Defaults to an 8.5 by 11 inch page, pen colour 0 and brush colour 16777215. The pen and
        /// brush caches are marked undefined, so the first SetPenAndBrush call writes both colours.
        /// </summary>
        public TRPPDFPage(object AOwner)
            : base(AOwner)
        {
            PageWidth = 8.5;
            PageHeight = 11;
            FPageContent = new TRPPDFPageContent(AOwner);
            FLastPenColorDefined = false;
            FPenColor = (Elrevia.Vcl.TColor)(0);
            FLastBrushColorDefined = false;
            FBrushColor = (Elrevia.Vcl.TColor)(16777215);
        }

        /// <summary>
        /// Runs at most once, guarded by Disposed_. It frees the page content, then each link in
        /// the list, and finally the list itself.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                base.Dispose();
                object APageContent = FPageContent;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref APageContent);
                FPageContent = APageContent as TRPPDFPageContent;
                if (FLinks != null)
                {
                    var AFor = default(int);
                    AFor = 0;
                    var ATo = default(int);
                    ATo = FLinks.Count - 1;
                    if (ATo >= AFor)
                    {
                        do
                        {
                            (Links.get_Items(AFor) as TPDFLink).Free();
                            AFor = checked(AFor + 1);
                        } while (AFor != ATo + 1);
                    }
                }
                object ALinks = FLinks;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref ALinks);
                FLinks = ALinks as Elrevia.Vcl.TList;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Turns a TColor into PDF colour components. The value becomes 8 hex digits, with negative
        /// values replaced by 0 so they yield "0 0 0". Four two-digit pieces, taken by the helper
        /// at positions 1, 3, 5 and 7, are each parsed as hex and divided by 255, giving fractions
        /// from 0 to 1. The result is "r g b" in %.3g form, followed by the first piece as alpha
        /// when bAExpanded is set.
        /// </summary>
        public string GetRPPDFColor(Elrevia.Vcl.TColor Color, bool bAExpanded)
        {
            var r = default(double);
            var g = default(double);
            var b = default(double);
            var alpha = default(double);
            string Result = default(string);
            if ((int)Color >= 0)
            {
                Result = Elrevia.Vcl.Units.SysUtils.IntToHex((int)Color, 8);
            }
            else
            {
                Result = Elrevia.Vcl.Units.SysUtils.IntToHex(0, 8);
            }
            // The "$" prefix makes StrToInt read the two digits as hexadecimal, so "FF" becomes
            // 255 and then 1.
            alpha = checked(Elrevia.Vcl.Units.SysUtils.StrToInt("$" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Result, 1, 2)) / 255.0);
            b = checked(Elrevia.Vcl.Units.SysUtils.StrToInt("$" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Result, 3, 2)) / 255.0);
            g = checked(Elrevia.Vcl.Units.SysUtils.StrToInt("$" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Result, 5, 2)) / 255.0);
            r = checked(Elrevia.Vcl.Units.SysUtils.StrToInt("$" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Result, 7, 2)) / 255.0);
            Result = RvRenderPDF.FormatEx("%.3g %.3g %.3g", new object[] { r, g, b });
            if (bAExpanded)
            {
                Result = RvRenderPDF.FormatEx("%s %.3g", new object[] { Result, alpha });
            }
            return Result;
        }

        /// <summary>
        /// Computes the bounding values and control points for drawing an ellipse as four cubic
        /// Bezier quarters. A and E are the smaller and larger edges, C is the centre, and B and D
        /// are the control coordinates on either side of the centre.
        /// </summary>
        public TEllipsePts GetEllipsePts(double AX1, double AY1, double AX2, double AY2)
        {
            var PenWidthHalf = default(double);
            // This is 4/3(sqrt 2 - 1), about 0.5523, the usual control-point fraction for a
            // quarter circle drawn as a cubic Bezier.
            var CircleFraction = checked(1.3333333333333333 * (Elrevia.Delphi.Units.System.Sqrt(2) - 1));
            TEllipsePts Result = default(TEllipsePts);
            // The box is shrunk by half the pen width when the frame sits inside the shape, grown
            // by it when outside, and left alone for a split frame, so that the stroke edge lands
            // where the frame mode asks.
            switch (RvRenderPDF.FrameMode)
            {
                case TFrameMode.fmInside:
                    PenWidthHalf = checked(RvRenderPDF.PenWidth / 2);
                    break;
                case TFrameMode.fmSplit:
                    PenWidthHalf = 0;
                    break;
                case TFrameMode.fmOutside:
                    PenWidthHalf = -checked(RvRenderPDF.PenWidth / 2);
                    break;
                default:
                    PenWidthHalf = 0;
                    break;
            }

            // Taking the minimum and maximum here makes the result independent of which corner was
            // given first.
            if (checked(AX1 + PenWidthHalf) < checked(AX2 - PenWidthHalf))
            {
                Result.XA = checked(AX1 + PenWidthHalf);
            }
            else
            {
                Result.XA = checked(AX2 - PenWidthHalf);
            }
            Result.XC = checked((checked(AX1 + PenWidthHalf) + checked(AX2 - PenWidthHalf)) / 2);
            if (checked(AX1 + PenWidthHalf) > checked(AX2 - PenWidthHalf))
            {
                Result.XE = checked(AX1 + PenWidthHalf);
            }
            else
            {
                Result.XE = checked(AX2 - PenWidthHalf);
            }
            // Example with a pen width of 0 and x from 0 to 2: XA is 0, XC is 1, XE is 2, XB is 1
            // - 0.5523 = 0.4477, and XD is 1.5523.
            Result.XB = checked(Result.XC - CircleFraction * checked(Result.XC - Result.XA));
            Result.XD = checked(Result.XC + CircleFraction * checked(Result.XC - Result.XA));
            if (checked(AY1 + PenWidthHalf) < checked(AY2 - PenWidthHalf))
            {
                Result.YA = checked(AY1 + PenWidthHalf);
            }
            else
            {
                Result.YA = checked(AY2 - PenWidthHalf);
            }
            Result.YC = checked((checked(AY1 + PenWidthHalf) + checked(AY2 - PenWidthHalf)) / 2);
            if (checked(AY1 + PenWidthHalf) > checked(AY2 - PenWidthHalf))
            {
                Result.YE = checked(AY1 + PenWidthHalf);
            }
            else
            {
                Result.YE = checked(AY2 - PenWidthHalf);
            }
            Result.YB = checked(Result.YC - CircleFraction * checked(Result.YC - Result.YA));
            Result.YD = checked(Result.YC + CircleFraction * checked(Result.YC - Result.YA));
            return Result;
        }

        /// <summary>
        /// Writes zero leading and zero character spacing to the page stream and leaves
        /// ActiveStream pointing there.
        /// </summary>
        public void PrintCharSpacing()
        {
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            RvRenderPDF.PrintLn("0 TL");
            RvRenderPDF.PrintLnF("%.2f Tc", new object[] { 0.0 });
        }

        /// <summary>
        /// Writes zero word spacing to the page stream and leaves ActiveStream pointing there.
        /// </summary>
        public void PrintWordSpacing()
        {
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            RvRenderPDF.PrintLnF("%d Tw", new object[] { (byte)(0) });
        }

        /// <summary>
        /// Writes the converter's TextColor as a non-stroking "rg" colour into the page stream. The
        /// previous ActiveStream is put back only in buffered mode; otherwise the page stream stays
        /// active.
        /// </summary>
        public void PrintTextColor() // PrintText color on ActiveStream
        {
            Elrevia.Vcl.TStream MyActiveStream;
            if (RvRenderPDF.BufferDocument)
            {
                MyActiveStream = RvRenderPDF.ActiveStream;
            }
            else
            {
                MyActiveStream = null;
            }
            RvRenderPDF.ActiveStream = PageContent.PageStream;

            var Converter = RvRenderPDF;
            RvRenderPDF.PrintLnF("%s rg", new object[] { GetRPPDFColor(Converter.TextColor, false) });
            if (RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.ActiveStream = MyActiveStream;
            }
        }

        /// <summary>
        /// Writes the converter's PenColor as the stroking "RG" colour and leaves the page stream
        /// active.
        /// </summary>
        public void PrintPenColor()
        {
            RvRenderPDF.ActiveStream = PageContent.PageStream;

            var Converter = RvRenderPDF;
            RvRenderPDF.PrintLnF("%s RG", new object[] { GetRPPDFColor(Converter.PenColor, false) });
        }

        /// <summary>
        /// Writes BrushColor as the non-stroking "rg" colour, the same operator that text colour
        /// uses, and then restores whichever stream was active before.
        /// </summary>
        public void PrintBrushColor()
        {
            var sStream = default(Elrevia.Vcl.TStream);
            sStream = RvRenderPDF.ActiveStream;
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            var Converter = RvRenderPDF;
            RvRenderPDF.PrintLnF("%s rg", new object[] { GetRPPDFColor(Converter.BrushColor, false) });
            RvRenderPDF.ActiveStream = sStream;
        }

        /// <summary>
        /// Draws one text run with its left baseline point at (AX, AY) in inches. It records
        /// hyperlink rectangles first, then writes a BT/ET text object with colour, font, position,
        /// optional rotation and the string. With no rotation it draws underline or strikeout with
        /// the line methods afterwards. The caller's ActiveStream is restored at the end.
        /// </summary>
        public void PrintLeft(double AX, double AY, string AText)
        {
            var Converter = default(TRvRenderPDF);
            var AR = default(double);
            var FontName = default(string);
            var Font = default(TRPPDFFont);

            var sStream = RvRenderPDF.ActiveStream;
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            Font = RvRenderPDF.CurrentFont;
            // Composite fonts are told which characters the text uses before anything is written.
            if (Font is TRPPDFFontComposite)
            {
                (Font as TRPPDFFontComposite).SetCharBits(AText);
            }
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.LowerCase(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(AText, 1, 7)), "http://") == 0)
            {
                // The link box spans the text width and runs from 0.2 line heights below the
                // baseline up to 0.6 above it. With a line height of 0.2 inch at y = 5, that gives
                // y from 5.04 to 4.88.
                AddLink(AX, checked(AY + RvRenderPDF.Converter.LineHeight * 0.2), checked(AX + Font.GetTextWidth(RvRenderPDF.FontSize, AText)), checked(checked(AY - RvRenderPDF.Converter.LineHeight) + RvRenderPDF.Converter.LineHeight * 0.4), AText);
            }
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RvRenderPDF.Converter.Hyperlink, "") != 0)
            {
                AddLink(AX, checked(AY + RvRenderPDF.Converter.LineHeight * 0.2), checked(AX + Font.GetTextWidth(RvRenderPDF.FontSize, AText)), checked(checked(AY - RvRenderPDF.Converter.LineHeight) + RvRenderPDF.Converter.LineHeight * 0.4), RvRenderPDF.Converter.Hyperlink);
            }

            var x = AX;
            var y = AY;
            Converter = RvRenderPDF;
            Converter.PrintLn("BT");
            // Text colour shares the "rg" non-stroking colour with the brush. After it is written,
            // the brush and pen caches are cleared so that SetPenAndBrush writes them again before
            // the next shape.
            if (!LastTextColorDefined || Converter.TextColor != LastTextColor)
            {
                PrintTextColor();
                LastTextColor = Converter.TextColor;
                LastTextColorDefined = true;
                LastPenColorDefined = false;
                LastBrushColorDefined = false;
            }
            FontName = Converter.CurrentFont.ObjectName;
            RvRenderPDF.PrintLnF("/%s %.2f Tf", new object[] { FontName, RvRenderPDF.FontSize });
            // Superscript raises the baseline by half a line height (a smaller y, since y grows
            // downward), and subscript lowers it by the same amount.
            if (Converter.Converter.FontData.Superscript == true)
            {
                y = checked(y - Converter.Converter.LineHeight / 2);
            }
            else if (Converter.Converter.FontData.Subscript == true)
            {
                y = checked(y + Converter.Converter.LineHeight / 2);
            }
            Converter.PrintLnF("%.4f %.4f Td", new object[] { InchesToUnitsX(x), InchesToUnitsY(y) });
            // "Tm" replaces the whole text matrix, so the position is given again here together
            // with the rotation's cosine and sine terms.
            if (Converter.FontRotation != 0.0f)
            {
                AR = checked(Converter.FontRotation * 3.141592653589793 / 180);
                Converter.PrintLnF("%.4f %.4f %.4f %.4f %.4f %.4f Tm", new object[] {
                              Elrevia.Delphi.Units.System.Cos(AR),
                              Elrevia.Delphi.Units.System.Sin(AR),
                              -Elrevia.Delphi.Units.System.Sin(AR),
                              Elrevia.Delphi.Units.System.Cos(AR),
                              InchesToUnitsX(x),
                              InchesToUnitsY(y)
                            });
            }
            // The comparison helper is applied to the converter's font name and "Arial Unicode
            // MS". A nonzero result writes an escaped literal string; otherwise the font file's
            // ToUnicodeStr output is written as a hex string.
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Converter.Converter.Font.Name, "Arial Unicode MS") != 0)
            {
                Converter.PrintLnF("(%s)Tj", new object[] { FormatPdfText(AText) });
            }
            else
            {
                Converter.PrintLnF("<%s>Tj", new object[] { Converter.CurrentFont.FontFile.ToUnicodeStr(AText) });
            }
            Converter.PrintLn("ET");
            // Decoration lines are drawn with MoveTo and LineTo, and those go through
            // SetPenAndBrush. The pen width and colour are therefore swapped in on the converter,
            // then put back, and the pen cache notices the difference on the next shape. LineTo
            // with true ends in ClosePath, so the line is painted only as DoStroke and DoFill
            // allow.
            if (RvRenderPDF.FontRotation == 0.0f)
            {
                // No underline or strikeout when text is rotated
                if (RvRenderPDF.UnderlineFont || RvRenderPDF.StrikeoutFont)
                {
                    // underline or strikeout font
                    var ALocPenWidth = RvRenderPDF.PenWidth;  // Save pen width
                    var ALocPenColor = RvRenderPDF.PenColor;  // Save pen color
                    // The line starts at x, which already includes any superscript or subscript
                    // shift in y.
                    var ALineEnd = checked(x + Font.GetTextWidth(RvRenderPDF.FontSize, AText));
                    var ALineY = default(double);

                    // For a 10 point font the underline width is 11 * 0.0014 = 0.0154 inch, placed
                    // 1.5 widths (0.0231 inch) below the baseline.
                    if (RvRenderPDF.UnderlineFont)
                    {
                        // underline
                        AR = checked((RvRenderPDF.FontSize + 1) * 0.0014);
                        RvRenderPDF.PenWidth = AR;
                        RvRenderPDF.PenColor = RvRenderPDF.TextColor;
                        ALineY = checked(y + AR * 1.5);
                        MoveTo(x, ALineY);
                        LineTo(ALineEnd, ALineY, true);
                    } // endif FontUnderline

                    // For a 10 point font the strikeout width is 11 * 0.0006 = 0.0066 inch, placed
                    // 0.22 of the font height above the baseline, that is 10 / 72 * 0.22, about
                    // 0.031 inch.
                    if (RvRenderPDF.StrikeoutFont)
                    {
                        // strikeout
                        AR = checked((RvRenderPDF.FontSize + 1) * 0.0006);
                        RvRenderPDF.PenWidth = AR;
                        RvRenderPDF.PenColor = RvRenderPDF.TextColor;
                        ALineY = checked(y - RvRenderPDF.FontSize / 72.0 * 0.22);
                        MoveTo(x, ALineY);
                        LineTo(ALineEnd, ALineY, true);
                    }

                    // restore old values
                    RvRenderPDF.PenWidth = ALocPenWidth;
                    RvRenderPDF.PenColor = ALocPenColor;
                }
            }
            RvRenderPDF.ActiveStream = sStream;
        }

        public void PrintCenter(double AX, double AY, string AText)
        {
            var ATextWidth = default(double);
            var Font = RvRenderPDF.CurrentFont;
            ATextWidth = Font.GetTextWidth(RvRenderPDF.FontSize, AText);
            var x = AX;
            var y = AY;
            // Moving back by half the width along the baseline makes the run centre on (AX, AY),
            // whatever the rotation.
            AdjustRotationOffset(checked(ATextWidth / 2), ref x, ref y);
            PrintLeft(x, y, AText);
        }

        public void PrintRight(double AX, double AY, string AText)
        {
            var ATextWidth = default(double);
            var Font = RvRenderPDF.CurrentFont;
            ATextWidth = Font.GetTextWidth(RvRenderPDF.FontSize, AText);
            var x = AX;
            var y = AY;
            // Moving back by the full width makes the run end at (AX, AY).
            AdjustRotationOffset(ATextWidth, ref x, ref y);
            PrintLeft(x, y, AText);
        }

        /// <summary>
        /// Draws text clipped to Rect. The q/Q pair limits the clip to this call. Rect's sides are
        /// divided by 72 because Rectangle takes inches. The pen width is set to 0 on the converter
        /// and stays that way after the call.
        /// </summary>
        public void TextRect(Elrevia.Vcl.TRect Rect, double X1, double Y1, string S1)
        {
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            RvRenderPDF.PrintLn(" q ");
            RvRenderPDF.PenWidth = 0;
            Rectangle(Rect.Left / 72.0, Rect.Top / 72.0, Rect.Right / 72.0, Rect.Bottom / 72.0, true);
            PrintLeft(X1, Y1, S1);
            RvRenderPDF.PrintLn(" Q ");
        }

        /// <summary>
        /// Compares the converter's pen style, pen colour, brush colour, brush style and pen width
        /// with the cached last-written values, and emits only the operators that differ; each
        /// emission updates its cache and flag. Every path-building method calls this before
        /// writing coordinates, and it must run before the path starts because these operators
        /// cannot appear inside a path.
        /// </summary>
        public void SetPenAndBrush()
        {
            var AConverter = default(TRvRenderPDF);
            AConverter = RvRenderPDF;
            // Dash arrays are given in points; any style not listed below, including solid, resets
            // to an unbroken line.
            if (!LastPenStyleDefined || AConverter.Converter.Pen.Style != LastPenStyle)
            {
                switch (AConverter.Converter.Pen.Style)
                {
                    case Elrevia.Vcl.TPenStyle.psDash:  // long dashes
                        AConverter.PrintLn("[13 6] 0 d");
                        break;
                    case Elrevia.Vcl.TPenStyle.psDot:  // short dashes
                        AConverter.PrintLn("[2] 0 d");
                        break;
                    case Elrevia.Vcl.TPenStyle.psDashDot:  // alternating dash dot
                        AConverter.PrintLn("[8 4 1 4] 0 d");
                        break;
                    case Elrevia.Vcl.TPenStyle.psDashDotDot:  // alternating dash dot dot
                        AConverter.PrintLn("[10 3 2 2 2 3] 0 d");
                        break;
                    default:  // solid line
                        AConverter.PrintLn("[] 0 d");
                        break;
                }
                LastPenStyle = AConverter.Converter.Pen.Style;
                LastPenStyleDefined = true;
            }
            // Pen and text colours are cached together here. A pen change clears the text flag so
            // that the next PrintLeft writes its colour again.
            if (!LastPenColorDefined || AConverter.PenColor != LastPenColor)
            {
                PrintPenColor();
                LastPenColor = AConverter.PenColor;
                LastPenColorDefined = true;
                LastTextColorDefined = false;
            }
            // Writing "rg" switches the non-stroking colour back to a plain RGB colour. That is
            // why a brush colour change also clears the brush style flag, so that a pattern brush
            // is selected again below.
            if (!LastBrushColorDefined || AConverter.BrushColor != LastBrushColor)
            {
                PrintBrushColor();
                LastBrushColor = AConverter.BrushColor;
                LastBrushColorDefined = true;
                LastTextColorDefined = false;
                LastBrushStyleDefined = false;
            }
            if (!LastBrushStyleDefined || AConverter.Converter.Brush.Style != LastBrushStyle)
            {
                // Hatch-style brushes switch the fill colour space to /Pattern and select the
                // pattern object that the converter returns for this style and brush colour.
                if (AConverter.Converter.Brush.Style != Elrevia.Vcl.TBrushStyle.bsClear && AConverter.Converter.Brush.Style != Elrevia.Vcl.TBrushStyle.bsSolid)
                {
                    var Pat = AConverter.GetPattern(AConverter.GetPatternName(AConverter.Converter.Brush.Style, AConverter.Converter.Brush.Color));
                    AConverter.PrintLn("/Pattern cs");
                    AConverter.PrintLnF("/%s scn", new object[] {
                        Pat.ObjectName
                    });
                }
                else if (LastBrushStyle != Elrevia.Vcl.TBrushStyle.bsClear && LastBrushStyle != Elrevia.Vcl.TBrushStyle.bsSolid)
                {
                    // change back from pattern
                    AConverter.PrintLn("/DeviceRGB cs");
                    // Setting the colour space resets the current colour, so the pen and brush
                    // colours are written again after leaving a pattern.
                    PrintPenColor();
                    PrintBrushColor();
                }
                LastBrushStyle = AConverter.Converter.Brush.Style;
                LastBrushStyleDefined = true;
            }
            // The cache keeps the width in inches; the "w" operator gets points, so 0.01 inch is
            // written as 0.72.
            if (!LastPenWidthDefined || AConverter.PenWidth != LastPenWidth)
            {
                AConverter.PrintLnF("%.4f w ", new object[] {
                    AConverter.PenWidth*72
                });
                LastPenWidth = AConverter.PenWidth;
                LastPenWidthDefined = true;
            }
        }

        /// <summary>
        /// Starts a new subpath at (AX, AY) in inches, after bringing the graphics state up to
        /// date.
        /// </summary>
        public void MoveTo(double AX, double AY)
        {
            var Converter = default(TRvRenderPDF);
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            Converter = RvRenderPDF;
            SetPenAndBrush();
            Converter.PrintLnF("%.4f %.4f m", new object[] { InchesToUnitsX(AX), InchesToUnitsY(AY) });
        }

        /// <summary>
        /// Adds a straight segment to the current path. A current point must already exist, as from
        /// MoveTo. The segment is printed without a line break, and with DoClosePath set ClosePath
        /// paints the path.
        /// </summary>
        public void LineTo(double AX, double AY, bool DoClosePath)
        {
            var Converter = default(TRvRenderPDF);
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            Converter = RvRenderPDF;
            SetPenAndBrush();
            Converter.PrintF("%.4f %.4f l ", new object[] { InchesToUnitsX(AX), InchesToUnitsY(AY) });
            if (DoClosePath == true)
            {
                ClosePath();
            }
        }

        /// <summary>
        /// Draws an arc of the ellipse bounded by (pfX1, pfY1) and (pfX2, pfY2). It runs from the
        /// direction of point 3 to the direction of point 4 as seen from the centre. The radius
        /// comes only from the horizontal extent, and RadiusArc builds the curve.
        /// </summary>
        public void Arc(double pfX1, double pfY1, double pfX2, double pfY2, double pfX3, double pfY3, double pfX4, double pfY4, bool DoClosePath, bool AllowFill)
        {
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            var Converter = default(TRvRenderPDF);

            var ArcCenterX = default(double); // center of arc ellipse
            var ArcCenterY = default(double);
            var StartArcTheta = default(double); // angle of start of arc
            var EndArcTheta = default(double);
            Converter = RvRenderPDF;
            SetPenAndBrush();
            // A "%" line is a PDF comment and does not change the drawing.
            RvRenderPDF.PrintLn("% arc code");
            ArcCenterX = (pfX1 + pfX2) / 2;
            ArcCenterY = (pfY1 + pfY2) / 2;
            var VRadiusX = (pfX2 - pfX1) / 2;
            var r = (pfX1 + pfX2) / 2;
            var c = (pfY1 + pfY2) / 2;
            // Angles are measured in degrees by ArcAngleOfPoint from the centre of the bounding
            // box.
            StartArcTheta = ArcAngleOfPoint(r, c, pfX3, pfY3);
            EndArcTheta = ArcAngleOfPoint(r, c, pfX4, pfY4);
            RadiusArc(ArcCenterX, ArcCenterY, VRadiusX, StartArcTheta, EndArcTheta);
            // With closing requested, AllowFill lets ClosePath choose fill and stroke; otherwise
            // the arc is only stroked with "S". With no closing, the path is left open for the
            // caller, as Pie does.
            if (DoClosePath)
            {
                if (AllowFill)
                {
                    ClosePath();
                }
                else
                {
                    RvRenderPDF.PrintLn("S");
                }
            }
        }

        public void Rectangle(double AX1, double AY1, double AX2, double AY2, bool IsClipping)
        {
            // We set the active stream to stream of the current page.
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            var AConverter = default(TRvRenderPDF);
            AConverter = RvRenderPDF;
            // When neither stroking nor filling is on, nothing is written at all, not even a clip.
            if (AConverter.DoStroke || AConverter.DoFill)
            {
                SetPenAndBrush();
                // The width is (AX2 - AX1) * 72, and the height is InchesToUnitsY(AY2) -
                // InchesToUnitsY(AY1), which is (AY1 - AY2) * 72 and is negative when AY2 is lower
                // on the page. For example, AY1 = 1, AY2 = 2 and PageHeight 11 give 720 and 648,
                // so the box starts 720 points up and extends 72 points downward.
                AConverter.PrintF("%.4f %.4f %.4f %.4f re ", new object[] { InchesToUnitsX(AX1), InchesToUnitsY(AY1), InchesToUnitsX(checked(AX2 - AX1)), InchesToUnitsY(AY2) - InchesToUnitsY(AY1) });
                // "W n" makes the rectangle the clip region, and "n" ends that path without
                // painting it.
                if (IsClipping == true)
                {
                    AConverter.PrintLn("W n ");
                }
                ClosePath();
            }
        }

        /// <summary>
        /// Draws a rectangle from (AX1, AY1) to (AX2, AY2) whose corners are quarter ellipses AX3
        /// wide and AY3 tall. The corner points are computed once for the top-left corner ellipse
        /// and shifted by w and h to reach the other corners.
        /// </summary>
        public void RoundRect(double AX1, double AY1, double AX2, double AY2, double AX3, double AY3)
        {
            var w = default(double);
            var h = default(double);
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            var Converter = RvRenderPDF;
            TEllipsePts ep;
            SetPenAndBrush();
            // w and h are the lengths of the straight edges left once the corner ellipse size is
            // taken out. For example, a 4 by 2 box with 1 by 1 corners gives w = 3 and h = 1.
            ep = GetEllipsePts(AX1, AY1, checked(AX1 + AX3), checked(AY1 + AY3));
            w = checked(AX2 - AX1 - AX3);
            h = checked(AY2 - AY1 - AY3);
            // The outline starts at the top middle of the top-left corner and runs right along the
            // top, down the right side, left along the bottom and up the left side, back to the
            // start.
            Converter.MoveTo(ep.XC, ep.YA);
            Converter.PDFLineTo(checked(ep.XC + w), ep.YA, false);
            CurveTo(checked(ep.XD + w), ep.YA, checked(ep.XE + w), ep.YB, checked(ep.XE + w), ep.YC);
            Converter.PDFLineTo(checked(ep.XE + w), checked(ep.YC + h), false);
            CurveTo(checked(ep.XE + w), checked(ep.YD + h), checked(ep.XD + w), checked(ep.YE + h), checked(ep.XC + w), checked(ep.YE + h));
            Converter.PDFLineTo(ep.XC, checked(ep.YE + h), false);
            CurveTo(ep.XB, checked(ep.YE + h), ep.XA, checked(ep.YD + h), ep.XA, checked(ep.YC + h));
            Converter.PDFLineTo(ep.XA, ep.YC, false);
            CurveTo(ep.XA, ep.YB, ep.XB, ep.YA, ep.XC, ep.YA);
            ClosePath();
        }

        /// <summary>
        /// Writes one cubic Bezier segment with two control points and an end point, all in inches.
        /// It does not call SetPenAndBrush, so callers update the state first.
        /// </summary>
        public void CurveTo(double AX1, double AY1, double AX2, double AY2, double AX3, double AY3)
        {
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            var Converter = default(TRvRenderPDF);
            Converter = RvRenderPDF;
            Converter.PrintLnF("%.4f %.4f %.4f %.4f %.4f %.4f c",
                new object[] {
                InchesToUnitsX(AX1),
                InchesToUnitsY(AY1),
                InchesToUnitsX(AX2),
                InchesToUnitsY(AY2),
                InchesToUnitsX(AX3),
                InchesToUnitsY(AY3)
            });
        }

        /// <summary>
        /// Draws an ellipse inside the given box as four Bezier quarters. It starts at the top
        /// middle and passes through the right, bottom and left midpoints before ClosePath paints
        /// it.
        /// </summary>
        public void Ellipse(double AX1, double AY1, double AX2, double AY2)
        {
            RvRenderPDF.ActiveStream = PageContent.PageStream;
            var Converter = default(TRvRenderPDF);
            TEllipsePts ep;
            Converter = RvRenderPDF;
            SetPenAndBrush();
            ep = GetEllipsePts(AX1, AY1, AX2, AY2);
            Converter.MoveTo(ep.XC, ep.YA);
            CurveTo(ep.XD, ep.YA, ep.XE, ep.YB, ep.XE, ep.YC);
            CurveTo(ep.XE, ep.YD, ep.XD, ep.YE, ep.XC, ep.YE);
            CurveTo(ep.XB, ep.YE, ep.XA, ep.YD, ep.XA, ep.YC);
            CurveTo(ep.XA, ep.YB, ep.XB, ep.YA, ep.XC, ep.YA);
            ClosePath();
        }

        /// <summary>
        /// Places the named image XObject so that it fills the box from (AX1, AY1) to (AX2, AY2). A
        /// converter hyperlink, when set, is registered over the same box first.
        /// </summary>
        public void PrintJPG(double AX1, double AY1, double AX2, double AY2, string AName)
        {
            var Converter = default(TRvRenderPDF);
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RvRenderPDF.Converter.Hyperlink, "") != 0)
            {
                AddLink(AX1, AY1, AX2, AY2, RvRenderPDF.Converter.Hyperlink);
            }
            RvRenderPDF.ActiveStream = PageContent.PageStream;

            Converter = RvRenderPDF;
            Converter.PrintLn("q");
            // The "cm" matrix scales the unit image square to the box. Its origin is the box's
            // lower-left corner, which is why the y origin uses AY2 and the converter's page
            // height. For example, box (1, 1) to (3, 2) on an 11 inch page gives 144 0 0 72 72
            // 648.
            Converter.PrintLnF("%.4f 0 0 %.4f %.4f %.4f cm", new object[] {
                         (AX2 - AX1) * 72,  // image width
                        (AY2 - AY1) * 72,  // image height
                        AX1 * 72,  // x origin
                        (Converter.PageHeight - AY2) * 72 });  // y origin
            Converter.PrintLnF("/%s Do", new object[] { AName });
            Converter.PrintLn("Q");
        }

        /// <summary>
        /// Draws the arc open, then adds a line to the centre of the bounding box with closing, so
        /// that ClosePath can fill and stroke the wedge.
        /// </summary>
        public void Pie(double pfX1, double pfY1, double pfX2, double pfY2, double pfX3, double pfY3, double pfX4, double pfY4)
        {
            var CenterX = default(double);
            var CenterY = default(double);
            Arc(pfX1, pfY1, pfX2, pfY2, pfX3, pfY3, pfX4, pfY4, false, true);
            CenterX = checked((pfX1 + pfX2) / 2);
            CenterY = checked((pfY1 + pfY2) / 2);
            LineTo(CenterX, CenterY, true);
        }

        /// <summary>
        /// Adds a line to every point in order and then calls ClosePath. The first point is joined
        /// to whatever current point exists, since no move is written. An empty or null array still
        /// reaches ClosePath.
        /// </summary>
        public void PolyLine(params TFloatPoint[] PolyLineArr)
        {
            var i = default(int);
            var AMaxPoints = default(int);
            AMaxPoints = ((PolyLineArr != null) ? PolyLineArr.Length : 0) - 1;
            var AFor = default(int);
            AFor = 0;
            var ATo = default(int);
            ATo = AMaxPoints;
            i = AFor;
            if (ATo >= i)
            {
                do
                {
                    LineTo(PolyLineArr[i].X, PolyLineArr[i].Y, false);
                    // After every fourth point a line break is written, because LineTo prints its
                    // segments without one.
                    if (i % 4 == 3)
                    {
                        RvRenderPDF.PrintLn("");
                    }
                    i += 1;
                } while (i != ATo + 1);
            }
            ClosePath();
        }

        /// <summary>
        /// Same as PolyLine without the extra line breaks: each point becomes a line segment and
        /// ClosePath paints the result.
        /// </summary>
        public void Polygon(params TFloatPoint[] PointArr)
        {
            var AMaxPoints = default(int);
            AMaxPoints = ((PointArr != null) ? PointArr.Length : 0) - 1;
            var i = default(int);
            var AFor = default(int);
            AFor = 0;
            var ATo = default(int);
            ATo = AMaxPoints;
            i = AFor;
            if (ATo >= i)
            {
                do
                {
                    LineTo(PointArr[i].X, PointArr[i].Y, false);
                    i += 1;
                } while (i != ATo + 1);
            }
            ClosePath();
        }

        /// <summary>
        /// The angle is counterclockwise in a y-up sense, because page y grows downward. A point to
        /// the right and above the centre (dy = -1, dx = 1) gives 360 - (-45) = 405, which drops to
        /// 45. To the right and below gives 315.
        /// </summary>
        private static double ArcAngleOfPoint(double XC, double YC, double XT, double YT)
        {
            var arctanAB = default(double);
            var Result = default(double);
            // returns wedge angle from pt of tangency in degrees, between 0 and 360 deg
            // this function calculates the angle between c and (xt,yt)
            if (XT > XC)
            {
                arctanAB = checked(360 - Elrevia.Delphi.Units.System.ArcTan(checked((YT - YC) / (XT - XC))) * 180 / 3.141592653589793);
                if (arctanAB > 360)
                {
                    arctanAB = checked(arctanAB - 360);
                }
            }
            else if (XT < XC)
            {
                // On the left side, for example dy = -1 and dx = -1, the arctangent is 45, so the
                // result is 135.
                arctanAB = checked(180 - Elrevia.Delphi.Units.System.ArcTan(checked((YT - YC) / (XT - XC))) * 180 / 3.141592653589793);
            }
            else
            {
                // Straight above gives 90. Straight below gives 270, and so does a point that sits
                // exactly on the centre.
                if (YT < YC)
                {
                    arctanAB = 90;
                }
                else
                {
                    arctanAB = 270;
                }
            }
            Result = arctanAB;
            return Result;
        }
        #endregion Methods
    }
}
