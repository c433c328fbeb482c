namespace Elrevia.Delphi
{
    /// <summary>Method implementation flags passed to TMethodAttribute.</summary>
    public enum TMethodImplementationFlags
    {
        imfCallOptMASK
    }
}
