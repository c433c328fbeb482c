/*
 * Declares TRaveComponent's state: disposal and lock flags, callback and simple-event slots for
 * before and after print and report, a control style set, its page, parent, project and report, a
 * print depth counter and a visibility flag.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveComponent's methods work on.</summary>
    public partial class TRaveComponent
    {
        protected internal bool Disposed_;
        /// <summary>
        /// The callbacks and the simple events come in matching pairs for the same four moments, so
        /// adding a moment means adding one of each kind.
        /// </summary>
        protected internal TRaveCallback FAfterPrintEvent;
        protected internal TRaveCallback FAfterReportEvent;
        protected internal TRaveCallback FBeforePrintEvent;
        protected internal TRaveCallback FBeforeReportEvent;
        protected internal TRaveComponentStyleSet FControlStyle;
        protected internal bool FDevLocked;
        protected internal bool FLocked;
        protected internal TRaveSimpleEvent FOnAfterPrint;
        protected internal TRaveSimpleEvent FOnAfterReport;
        protected internal TRaveSimpleEvent FOnBeforePrint;
        protected internal TRaveSimpleEvent FOnBeforeReport;
        protected internal TRavePage FPage;
        protected internal TRaveComponent FParent;
        protected internal int FPrintDepth;
        protected internal TRaveProjectItem FProject;
        protected internal TRaveReport FReport;
        protected internal bool FVisible;
    }
}
