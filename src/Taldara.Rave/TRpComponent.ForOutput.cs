namespace Taldara.Rave
{
    /// <summary>The dispose guard the output classes on TRpComponent (renderers, TRvSystem, TBaseReport ...) test and set: a second Dispose does nothing.</summary>
    public partial class TRpComponent
    {
        protected internal bool Disposed_;
    }
}
