namespace Elrevia.Delphi
{
    /// <summary>Options passed to TMethodImplAttribute.</summary>
    public enum TMethodImplOptions
    {
        Static
    }
}
