namespace Taldara.Rave
{
    public partial class TRPSetupForm
    {
        /// <summary>The report system whose destination, setups and printer the form edits.</summary>
        public TRvSystem ReportSystem;
        /// <summary>The printer renderer of a preview's print button (PreviewSetup): page range, copies, collate and duplex go to it.</summary>
        public TRvRenderPrinter FilePrinter;
    }
}
