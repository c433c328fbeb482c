namespace Elrevia.Delphi
{
    /// <summary>Method kind flags passed to TMethodAttribute.</summary>
    public enum TMethodKinds
    {
        mkClass, Class = mkClass
    }
}
