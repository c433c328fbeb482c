namespace Taldara.Rave
{
    /// <summary>
    /// The handle a sizing pip becomes when a drag flips the control (TRaveControl.PipSize).
    /// Pips are numbered 0 1 2 / 3 _ 4 / 5 6 7; row 0 is a left-right flip, row 1 a top-bottom
    /// flip, row 2 both.
    /// </summary>
    internal static class ai
    {
        internal static readonly byte[,] PipPartner = new byte[,]
        {
            { 2, 1, 0, 4, 3, 7, 6, 5 },
            { 5, 6, 7, 3, 4, 0, 1, 2 },
            { 7, 6, 5, 4, 3, 2, 1, 0 }
        };
    }
}
