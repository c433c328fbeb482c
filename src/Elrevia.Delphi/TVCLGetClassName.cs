namespace Elrevia.Delphi
{
    /// <summary>The hook the VCL sets in System.VCLGetClassName to name a class.</summary>
    public delegate string TVCLGetClassName(object AClass);
}
