namespace Taldara.Rave
{
    public abstract partial class TRaveIterateBand
    {
        /// <summary>The row source an iterating band walks: its descendants move it and say when it ends.</summary>
        protected internal abstract void First();
        protected internal abstract void Next();
        protected internal abstract void GetCurrent();
        protected internal abstract bool Eof();

        /// <summary>True when at least ReqRows rows are left; a band with no row source does not limit.</summary>
        protected internal virtual bool CheckRowsLeft(int ReqRows)
        {
            return true;
        }
    }
}
