/*
 * Declares TRaveReport's state: printer settings (copies, collate, duplex, resolution, printer
 * name), the first page and page list, the category, page limit and security object, and the lists
 * and saved event handlers used while loading and printing.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveReport's methods work on.</summary>
    public partial class TRaveReport
    {
        protected internal bool FAlwaysGenerate;
        protected internal string FCategory;
        protected internal TRavePrinterCollate FCollate;
        protected internal int FCopies;
        protected internal TRavePrinterDuplex FDuplex;
        protected internal TRaveProjectManager FExecProject;
        protected internal TRavePage FFirstPage;
        protected internal string FLastActivePage;
        protected internal int FMaxPages;
        /// <summary>
        /// A TRaveComponentList is the list type that TRaveReader fills by name, through forward
        /// references, when a property is stored under tag 9.
        /// </summary>
        protected internal TRaveComponentList FPageList;
        protected internal string FPrinter;
        protected internal TRavePrinterResolution FResolution;
        protected internal TRaveBaseSecurity FSecurityControl;
        protected internal TStringList FixUpList;
        protected internal TList LoadedList;
        protected internal TNotifyEvent SaveAfterPrint;
        protected internal TNotifyEvent SaveBeforePrint;
        protected internal TNotifyEvent SaveOnPrint;
    }
}
