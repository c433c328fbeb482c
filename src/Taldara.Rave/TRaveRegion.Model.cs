namespace Taldara.Rave
{
    /// <summary>TRaveRegion's scan for the next band a search record matches (FirstSubBand starts it).</summary>
    public partial class TRaveRegion
    {
        public TRaveBand NextSubBand(ref TBandSearchRec BandSearchRec)
        {
            while (BandSearchRec.Index < ChildCount - 1)
            {
                BandSearchRec.Index++;
                TRaveBand Band = GetChild(BandSearchRec.Index) as TRaveBand;
                if (Band != null && BandMatchesSearch(ref BandSearchRec, Band, Band.BandStyle))
                    return Band;
            }
            return null;
        }
    }
}
