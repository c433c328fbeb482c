namespace Taldara.Rave
{
    /// <summary>TRaveRegion's print pass: the bands with no controller, from the top of the region.</summary>
    public partial class TRaveRegion
    {
        /// <summary>
        /// Each page pass starts at the region's top. A band left pending by Restart resumes
        /// through its own PrintAll; the region is done once no restart is pending.
        /// </summary>
        protected internal override void PrintAll(TBaseReport Report)
        {
            BeforePrint();
            try
            {
                PrintTop = 0;
                FTopOfRegion = true;
                PrintBands(Report, null, TBandPrintLoc.plDetail);
            }
            finally
            {
                AfterPrint();
            }
        }
    }
}
