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
                // A pass that resumes the band left by Restart is a new page's (no band is on it yet),
                // and restarts only when a band asks again.
                if (RestartBand != null)
                {
                    PrintOcc = TBandPrintOcc.poNewPage;
                    FRestarting = false;
                }
                for (int I = 0; I < ChildCount; I++)
                {
                    if (GetChild(I) is TRaveBand)
                        ((TRaveBand)GetChild(I)).OnCurrPage = false;
                }
                PrintBands(Report, null, TBandPrintLoc.plDetail);
            }
            finally
            {
                AfterPrint();
            }
        }
    }
}
