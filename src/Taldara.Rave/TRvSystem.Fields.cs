/*
 * Declares the report system's state, plus a static Instance slot on the nested SystemFactory
 * class that all instances share. FDoNativeOutput starts true and the four string fields start
 * non-null. Every other field, including each event handler, starts at its type's default until it
 * is set.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The state fields of TRvSystem: its filer, printer, preview and setup parts, the destination and the events it hands to the report writer.</summary>
    public partial class TRvSystem
    {
        public partial class SystemFactory
        {
            /// <summary>
            /// Static, so a single value serves every TRvSystem; it is null until something assigns
            /// it.
            /// </summary>
            public static SystemFactory Instance;
        }

        protected internal TBaseReport FBaseReport;
        protected internal TSystemFiler FSystemFiler;
        protected internal TSystemPrinter FSystemPrinter;
        protected internal TSystemPreview FSystemPreview;
        protected internal TSystemSetups FSystemSetups;
        protected internal TSystemOptions FSystemOptions;
        protected internal TReportDest FDefaultDest;
        protected internal TReportDest FReportDest;
        protected internal TRPRender FRenderObject;
        /// <summary>
        /// Starts true, unlike the other flags in this class, which start false.
        /// </summary>
        protected internal bool FDoNativeOutput = true;
        protected internal string FOutputFileName = "";
        protected internal bool FAborted;
        protected internal bool ForceMultiPrint;
        protected internal TLabel SaveLabel;
        protected internal TStrings FStorageMacroData;
        protected internal string FTitleSetup = "";
        protected internal string FTitleStatus = "";
        protected internal string FTitlePreview = "";
        /// <summary>
        /// These handlers start null, and each has to be checked before it is invoked.
        /// </summary>
        protected internal TRvSystemEvent FOnOverrideSetup;
        protected internal TRvSystemEvent FOnOverrideStatus;
        protected internal TRvSystemEvent FOnOverridePreview;
        protected internal TNotifyEvent FOnPreviewSetup;
        protected internal TNotifyEvent FOnPreviewShow;
        protected internal TNotifyEvent FOnAfterPreviewPrint;
        protected internal TNotifyEvent FOnPrint;
        protected internal TPrintPageEvent FOnPrintPage;
        protected internal TNotifyEvent FOnBeforePrint;
        protected internal TNotifyEvent FOnAfterPrint;
        protected internal TNotifyEvent FOnNewPage;
        protected internal TNotifyEvent FOnNewColumn;
        protected internal TNotifyEvent FOnPrintHeader;
        protected internal TNotifyEvent FOnPrintFooter;
        protected internal TNotifyEvent FOnEndOfSection;
        protected internal TDecodeImageEvent FOnDecodeImage;
        protected internal TNotifyEvent FOnRenderPage;
        protected internal TNotifyEvent FOnRenderData;
    }
}
