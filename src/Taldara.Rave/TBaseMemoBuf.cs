using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>
    /// Base of the memo buffers (unit RpBase): the report a memo prints on, the horizontal span
    /// it prints between (report units) and its justification; TMemoBuf does the line work.
    /// </summary>
    [TUnitName("Taldara.Rave.RpBase")]
    public abstract class TBaseMemoBuf
    {
        protected internal TBaseReport FBaseReport;
        protected internal double FPrintStart;
        protected internal double FPrintEnd;
        protected internal TPrintJustify FJustify = TPrintJustify.pjLeft;

        public abstract string GetNextLine(ref bool Eol);
        public abstract int MemoLinesLeft();
        public abstract double PrintLines(int Lines, bool PrintTabs);

        public TBaseReport BaseReport
        {
            get { return FBaseReport; }
            set { FBaseReport = value; }
        }

        public double PrintStart
        {
            get { return FPrintStart; }
            set { FPrintStart = value; }
        }

        public double PrintEnd
        {
            get { return FPrintEnd; }
            set { FPrintEnd = value; }
        }

        public TPrintJustify Justify
        {
            get { return FJustify; }
            set { FJustify = value; }
        }
    }
}
