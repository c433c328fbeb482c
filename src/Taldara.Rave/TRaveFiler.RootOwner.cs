namespace Taldara.Rave
{
    public partial class TRaveFiler
    {
        /// <summary>The owner of the component being filed; references to its other components are written and read by plain name.</summary>
        protected internal TRaveComponent FRootOwner;
    }
}
