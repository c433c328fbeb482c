namespace Taldara.Rave
{
    /// <summary>The state TRpComponent's methods work on (Vcl.cs).</summary>
    public partial class TRpComponent
    {
        protected internal string FVersion;
    }
}
