namespace Elrevia.Delphi
{
    /// <summary>Method table kinds passed to TMethodAttribute.</summary>
    public enum TMethodTable
    {
        mtReflection
    }
}
