/*
 * The print-preview form shows a generated report page by page. The constructor creates the
 * preview and printer renderers and ties the preview to ScrollBox1 and to PageChange.
 * InitFromRPSystem must be called before the tool-bar handlers are used, because it hands the
 * report data to the preview renderer. Printing then renders the same NDRStream again and raises
 * OnAfterPreviewPrint, while the page buttons only move the preview renderer.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// The preview window of TRvSystem (unit RpFormPreview): a tool bar (print, zoom, page
    /// stepping) over a scroll box the preview renderer draws the page into. Its controls come
    /// from the form file TRavePreviewForm.dfm; the two renderers are made here.
    /// </summary>
    [TUnitName("Taldara.Rave.RpFormPreview")]
    public partial class TRavePreviewForm : TForm
    {
        public TPanel ToolPanel;
        public TSpeedButton PrintSB;
        public TSpeedButton ZoomInSB;
        public TSpeedButton ZoomOutSB;
        public TSpeedButton FirstPageSB;
        public TSpeedButton PrevPageSB;
        public TSpeedButton NextPageSB;
        public TSpeedButton LastPageSB;
        public TLabel PageLabel;
        public TScrollBox ScrollBox1;
        public TRvRenderPreview RvRenderPreview;
        public TRvRenderPrinter RvRenderPrinter;
        public TRvSystem ReportSystem;
        /// <summary>
        /// InitFromRPSystem reads this only when InputStream is null, so a stream always takes
        /// precedence over a file name.
        /// </summary>
        public string InputFileName = "";
        public TStream InputStream;
        protected internal TNotifyEvent FOnAfterPreviewPrint;

        public TRavePreviewForm(Component AOwner) : base(AOwner)
        {
            RvRenderPreview = new TRvRenderPreview(this);
            RvRenderPrinter = new TRvRenderPrinter(this);
            // ScrollBox1 is read right after base(AOwner) returns, so the control must already be
            // assigned by then; the renderer keeps the reference taken here.
            RvRenderPreview.ScrollBox = ScrollBox1;
            // Every page change made by the renderer, including the RenderPage(1) in
            // InitFromRPSystem, runs PageChange and refreshes PageLabel.
            RvRenderPreview.set_OnPageChange(PageChange);
        }

        public TNotifyEvent get_OnAfterPreviewPrint()
        {
            return FOnAfterPreviewPrint;
        }

        public void set_OnAfterPreviewPrint(TNotifyEvent Value)
        {
            FOnAfterPreviewPrint = Value;
        }

        /// <summary>Shows the first page of the generated report, from the filer's stream or file.</summary>
        public void InitFromRPSystem()
        {
            if (InputStream != null)
            {
                // Rewinds the stream so the renderer reads it from the first byte, whatever
                // position earlier use left it at.
                InputStream.Position = 0;
                RvRenderPreview.NDRStream = InputStream;
                RvRenderPreview.RenderPage(1);
            }
            else
            {
                RvRenderPreview.InputFileName = InputFileName;
                // NDRStream is cleared so the renderer does not keep a stream from an earlier
                // call. Render(null) then runs with InputFileName already set, before page 1 is
                // requested.
                RvRenderPreview.NDRStream = null;
                RvRenderPreview.Render((TStream)null);
                RvRenderPreview.RenderPage(1);
            }
        }

        protected internal void PageChange(object Sender)
        {
            // For example, CurrentPage 3 and Pages 12 give the caption "Page 3 of 12".
            PageLabel.Caption = Elrevia.Vcl.Units.SysUtils.Format("Page %d of %d", new object[] { RvRenderPreview.CurrentPage, RvRenderPreview.Pages });
        }

        public void PrintSBClick(object Sender)
        {
            // Prints the data the preview already holds, so InitFromRPSystem must have set
            // NDRStream first.
            TStream Stream = RvRenderPreview.NDRStream;
            // The preview renderer has read this stream, so it is rewound before the printer
            // renderer reads it again from the start.
            Stream.Position = 0;
            RvRenderPrinter.Render(Stream);
            // The handler runs after Render returns and receives the form itself as Sender.
            if (FOnAfterPreviewPrint != null)
                FOnAfterPreviewPrint(this);
        }

        public void ZoomInSBClick(object Sender)
        {
            RvRenderPreview.ZoomIn();
        }

        public void ZoomOutSBClick(object Sender)
        {
            RvRenderPreview.ZoomOut();
        }

        public void FirstPageSBClick(object Sender)
        {
            RvRenderPreview.RenderPage(1);
        }

        public void PrevPageSBClick(object Sender)
        {
            RvRenderPreview.PrevPage();
        }

        public void NextPageSBClick(object Sender)
        {
            RvRenderPreview.NextPage();
        }

        public void LastPageSBClick(object Sender)
        {
            // Pages is the renderer's page count, so this shows the final page; for a 12-page
            // report it is RenderPage(12).
            RvRenderPreview.RenderPage(RvRenderPreview.Pages);
        }
    }
}
