namespace Elrevia.Vcl.Units {
    /// <summary>The control message ids the data-aware controls name through the Controls unit.</summary>
    public sealed partial class Controls {
        public const int CM_FONTCHANGED = Messages.CM_FONTCHANGED;
        public const int CM_CTL3DCHANGED = Messages.CM_CTL3DCHANGED;
    }
}
