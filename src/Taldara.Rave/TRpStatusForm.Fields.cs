namespace Taldara.Rave
{
    public partial class TRpStatusForm
    {
        /// <summary>The report system whose report the Cancel button aborts.</summary>
        public TRvSystem ReportSystem;
    }
}
