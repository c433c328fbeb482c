namespace Taldara.Rave
{
    public partial class TRaveProjectManager
    {
        /// <summary>The state SaveToStreamHelper hands to its item writers: the stream helper written to.</summary>
        internal struct WriteContext
        {
            public TStreamHelper StreamHelper;
        }
    }
}
