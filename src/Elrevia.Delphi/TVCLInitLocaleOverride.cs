namespace Elrevia.Delphi
{
    /// <summary>The hook run once before the first resource string is loaded (System.VCLInitLocaleOverride).</summary>
    public delegate void TVCLInitLocaleOverride();
}
