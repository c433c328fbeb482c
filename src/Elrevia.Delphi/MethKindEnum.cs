namespace Elrevia.Delphi
{
    /// <summary>Method kinds passed to TMethodAttribute.</summary>
    public enum MethKindEnum
    {
        mkClassFunction
    }
}
